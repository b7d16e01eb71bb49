namespace norviRia
{
    /// <summary>
    /// Named only as the type of lists that the export dialog declares; it holds nothing.
    /// </summary>
    public class ExMailBoxFolderTreeClass
    {
    }
}
