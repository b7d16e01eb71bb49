namespace norviRia
{
    /// <summary>
    /// One row of the export log, one per folder. The log's columns show these properties by
    /// name.
    /// </summary>
    public class savingLogProgress
    {
        public string mailbox_name { get; set; }
        public string folder_path { get; set; }
        public int loaded_message_count { get; set; }
        public int saved_message_count { get; set; }
    }
}
