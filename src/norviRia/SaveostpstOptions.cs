/*
 * Exports the folders checked in a source personal storage file into files under a chosen
 * directory. The output is one MSG, vCard, iCalendar, EML, EMLX or HTML file per message, or MBOX
 * files either per folder or merged into one. The user picks the directory with Browse, and a
 * radio button sets export_mode. Convert Now starts a BackgroundWorker whose DoWork handler opens
 * SourceOSTPath, walks FolderList and saves each message of every checked folder; it marshals
 * progress, status text and log rows to the UI thread with Invoke. The Exit/Cancel button and the
 * worker share cancel_process, and unless SoftwareAs is "Full" each folder stops after 30
 * messages. Other members build MIME files, convert EML files into MAPI messages, and create or
 * fill an output PST through the pst and currentFolder fields.
 */
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using LumiSoft.Net.Mime;
using MRG.Controls.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using vsoftware_comman_api;

namespace norviRia
{
	/// <summary>
	/// Dialog whose fields are shared by the UI thread and the export worker. The worker reads
	/// export_mode, checkBox1, destinationPath and cancel_process while it runs, and it writes to
	/// the controls only inside Invoke delegates. The public properties are filled by the caller
	/// before the dialog is shown. DoWork dereferences FolderList, SourceOSTPath, SoftwareAs and
	/// tempPath (for MBOX) without null checks. The message boxes read pd.pd_title for their
	/// caption.
	/// </summary>
	public class SaveostpstOptions : Form
    {
        /// <summary>
        /// Export root chosen in the Browse dialog. The empty string means nothing has been picked
        /// yet, and SaveMailboxBtn_Click refuses to start in that case. Every export branch builds
        /// its output paths by joining this value with "\\" or through PathCombine.
        /// </summary>
        private string destinationPath = "";
        /// <summary>
        /// Target folder inside the output PST. initFolder sets it to the last folder reached on a
        /// walk, and AddMail appends messages to it. While it is null, AddMail does nothing, so
        /// initFolder has to run before any AddMail call.
        /// </summary>
        private FolderInfo currentFolder;
        /// <summary>
        /// Output store opened or created by CreatePST and then used by initFolder and AddFolder.
        /// ReleaseStore disposes it. It is a separate store from personalStorage, which is the
        /// source being read.
        /// </summary>
        private PersonalStorage pst;
        /// <summary>
        /// Source store, opened from SourceOSTPath by the using block in bw_DoWorkSaveMailbox. It
        /// is disposed when that block ends, so it is valid only while the worker is inside the
        /// block.
        /// </summary>
        private PersonalStorage personalStorage;
        private List<ExMailHeaderClass> AllMessageHeaderList = new List<ExMailHeaderClass>();
        private string[] headerColumn2013 = new string[] { "DateReceived", "DateCreated", "DateSent", "FolderId",
            "HasAttachments", "Importance", "IsRead", "MessageClass","MessageDocumentId","OffPagePropertyBlob",
            "PropertyBlob","RecipientList","Size","SubobjectsBlob"};
        private TreeView szTreeView;
        private long splitsize;
        private long SEQEX_MAILSAUTONO;

        /// <summary>
        /// Selects the export branch in bw_DoWorkSaveMailbox. The values are "mbox", "eml", "msg",
        /// "ics", "emlx", "vcf" and "html", set by the radio handlers; any other value runs none of
        /// the branches. It starts as "mbox" to match radioButton3, which the designer marks as
        /// checked, and SaveMailbox_Load resets it to "mbox" as well.
        /// </summary>
        private string export_mode = "mbox";

        private string GlobalGuid = string.Empty;

        private string sCharSet = string.Empty;
        private string sCharSet2 = string.Empty;
        private string CodePageValue = string.Empty;
        private string CodePageValue2 = string.Empty;
        private string HTMLCharSet = string.Empty;
        private string storename = "";
        /// <summary>
        /// Cancel request shared between threads. button3_Click sets it on the UI thread, and the
        /// worker polls it before each folder and before each message. A message already being
        /// saved therefore finishes before the run stops. When the run ends with the flag set, the
        /// dialog closes instead of showing the completion message.
        /// </summary>
        private bool cancel_process;
        private string pstpath = "";
        private List<ExMailBoxDetailsClass> savingMailBox;
        private List<ExSetColumnNameWithIndex> LinkSetColumn;
        private List<savingLogProgress> MessageLog;
        /// <summary>
        /// Progress row of the folder currently being exported. A new instance replaces it for each
        /// folder, but the list view keeps every row added with AddObject, so earlier folders stay
        /// listed. The columns bind to folder_path, loaded_message_count and saved_message_count.
        /// </summary>
        private savingLogProgress tempLog;
        private StreamWriter sw;
        private int pstindex;
        private IContainer components;
        private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;
		private Label label1;
		private Label label2;
        private Paravit.FastObjectListView fastObjectListView1;
        private Paravit.OLVColumn olvColumn3;
        private System.Windows.Forms.Button SaveMailboxBtn;
		private System.Windows.Forms.Button button3;
        private StatusStrip statusStrip1;
        private Label label3;
        private ProgressBar progressBar1;
        private Label label7;
        private Paravit.OLVColumn olvColumn1;
        private Label labellctype;
        private Label toolStripStatusL1;
        private LoadingCircle loadingCircle1;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private Paravit.OLVColumn olvColumn4;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private CheckBox checkBox1;
        /// <summary>
        /// The public properties below are inputs set by the caller before the dialog runs. Only
        /// some of them are read in this class: FolderList, SourceOSTPath, SoftwareAs,
        /// DestinationStoreName, tempPath and pd.
        /// </summary>
        public object ExVeddbSession { get; set; }
        public Hashtable HashListOfTables { get; set; }
        public norviRia MailBoxRecovery { get; set; }
        public List<ExMailBoxDetailsClass> AllMailBoxDetails { get; set; }
        public List<ExMailBoxFolderTreeClass> AllMailboxFolderTreeList { get; set; }
        public List<ExMailBoxTableList> AllTableList { get; set; }
        public bool ispubdb { get; set; }
        public TreeView treeView { get; set; }
        public string SoftwareAs { get; set; }
        public string DestinationStoreName { get; set; }
        public string SourceOSTPath { get; set; }
        /// <summary>
        /// Folder entries in the order they are exported. Each item supplies a TreeNode, whose
        /// Checked flag decides whether the folder is exported, and a folderInfo, whose EntryId is
        /// used to find the folder again in the store opened by the worker.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }
        public Product pd { get; set; }
        public List<string> LstSpecialCharaters { get; set; }
        public string tempPath { get; set; }
        public SaveostpstOptions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form loads. It clears any cancel request from an earlier run and puts the
        /// mode back to MBOX. The label text is extended on every load; for example, "License
        /// Type:" with SoftwareAs "Full" becomes "License Type: Full Version".
        /// </summary>
        private void SaveMailbox_Load(object sender, EventArgs e)
        {
            this.cancel_process = false;
            this.export_mode = "mbox";
            this.labellctype.Text = this.labellctype.Text + " " + SoftwareAs + " Version";
        }
        /// <summary>
        /// One button serves both as Exit and as Cancel, chosen by its caption. The worker changes
        /// the caption to "Cancel" when it starts and back to "Exit" when it finishes. While a run
        /// is active, a click only raises the flag. The worker then stops at its next check and
        /// closes the form itself.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (this.button3.Text == "Cancel")
            {
                this.cancel_process = true;
                return;
            }
            this.Close();
        }
        /// <summary>
        /// Opens or creates the output PST at Path and stores it in pst. A missing file is created
        /// in Unicode format. An existing file is opened for writing, and if opening fails the file
        /// is deleted and recreated empty. The display name comes from the storename field, which
        /// replaces the argument. When that name is non-empty, the store is renamed and the
        /// standard folders are added.
        /// </summary>
        private void CreatePST(string Path, string PSTStoreName)
        {
            PSTStoreName = storename;
            if (!File.Exists(Path))
            {
                pst = Aspose.Email.Storage.Pst.PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                try
                {
                    pst = Aspose.Email.Storage.Pst.PersonalStorage.FromFile(Path, true);
                }
                catch
                {
                    File.Delete(Path);
                    pst = Aspose.Email.Storage.Pst.PersonalStorage.Create(Path, FileFormatVersion.Unicode);

                }
            }
            if (PSTStoreName != "")
            {
                pst.Store.ChangeDisplayName(PSTStoreName);
                // All seven predefined folders are created inside one try block. If one of them
                // throws, for instance because it already exists in a reopened file, the folders
                // after it in this list are not created, and the error is ignored.
                try
                {
                    pst.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
                    pst.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
                    pst.CreatePredefinedFolder("Journal", StandardIpmFolder.Journal);
                    pst.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    pst.CreatePredefinedFolder("Outbox", StandardIpmFolder.Outbox);
                    pst.CreatePredefinedFolder("Sent Items", StandardIpmFolder.SentItems);
                    pst.CreatePredefinedFolder("Drafts", StandardIpmFolder.Drafts);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Disposes the output store and ignores any exception. If pst is null, the resulting
        /// NullReferenceException is caught as well, so calling this method when no store was
        /// created has no effect.
        /// </summary>
        private void ReleaseStore()
        {
            try
            {
                pst.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Counts checked leaf nodes in the whole subtree by recursion. A node that has children is
        /// counted only through its leaves; its own Checked flag is ignored. For example, a checked
        /// parent with two leaves, of which one is checked, gives 1. A null collection gives 0.
        /// </summary>
        private int TreeviewCountCheckedNodes(TreeNodeCollection treeNodeCollection)
        {
            int result = 0;

            if (treeNodeCollection != null)
            {
                foreach (TreeNode tn in treeNodeCollection)
                {
                    if (tn.Nodes.Count == 0 && tn.Checked)
                    {
                        result++;
                    }
                    else if (tn.Nodes.Count > 0)
                    {
                        result += TreeviewCountCheckedNodes(tn.Nodes);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Walks the output PST from its root along FolderPath, which is split on the platform
        /// directory separator. At each level it looks for a child whose DisplayName matches
        /// exactly (case-sensitively) and creates the child when none matches. The folder reached
        /// becomes currentFolder, and its full path is returned. An exception at one level is
        /// swallowed, and the walk continues from the folder reached so far.
        /// </summary>
        private string initFolder(string FolderPath)
        {
            try
            {
                // A path with a leading separator, such as "\\Inbox\\Sub", splits into "", "Inbox"
                // and "Sub". The empty first name is then looked up like any other name.
                string[] folderNames = FolderPath.Split(Path.DirectorySeparatorChar);
                FolderInfo tempFolderInfo = pst.RootFolder;

                foreach (string folderName in folderNames)
                {
                    if (pst != null)
                    {
                        try
                        {
                            IEnumerable<FolderInfo> list = tempFolderInfo.EnumerateFolders();
                            bool isanyone = false;
                            // The loop does not stop at the first match. If two sibling folders
                            // share the display name, the walk continues into the last one
                            // enumerated.
                            foreach (FolderInfo fi in list)
                            {
                                if (fi.DisplayName == folderName)
                                {
                                    isanyone = true;// folder exists;
                                    tempFolderInfo = fi;
                                }
                            }
                            if (!isanyone)
                            {
                                // folder doesn't exist create.
                                tempFolderInfo = tempFolderInfo.AddSubFolder(folderName);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                // If the walk threw before this assignment, for example because pst is null,
                // currentFolder keeps its previous value. The return statement then reports that
                // folder's path, or throws if currentFolder is still null.
                currentFolder = tempFolderInfo;
            }
            catch { }
            return currentFolder.RetrieveFullPath();

        }

        /// <summary>
        /// Walks and creates folders like initFolder, but it gives each newly created folder a
        /// container class. It does not change currentFolder, and it returns the root folder's path
        /// rather than the path of the folder reached. FolderType is first normalised from loose
        /// spellings to an IPF class name.
        /// </summary>
        private string AddFolder(string folderPath, string FolderType)
        {
            string[] folderNames = folderPath.Split(Path.DirectorySeparatorChar);
            // The tests run in this order, and the first one that matches wins. A type that
            // contains both "calendar" and "task" becomes IPF.Appointment. A value such as
            // "IPF.Note" matches none of the tests and is passed through unchanged.
            if (FolderType == "Appointment" || FolderType.ToLower().Contains("calendar") || FolderType.ToLower().Contains("appointment"))
            {
                FolderType = "IPF.Appointment";
            }
            else if (FolderType == "Activity" || FolderType == "journal" || FolderType.ToLower().Contains("journal") || FolderType.ToLower().Contains("activity"))
            {
                FolderType = "IPF.Activity";
            }
            else if (FolderType == "Task" || FolderType == "task" || FolderType.ToLower().Contains("task"))
            {
                FolderType = "IPF.Task";
            }
            else if (FolderType == "Notes" || FolderType == "note" || FolderType.ToLower().Contains("stickynote"))
            {
                FolderType = "IPF.StickyNote";
            }
            else if (FolderType == "Contact" || FolderType == "contact" || FolderType.ToLower().Contains("contact"))
            {
                FolderType = "IPF.Contact";
            }
            FolderInfo tempFolderInfo = pst.RootFolder;

            // FolderType is only used when a segment has to be created, and it can change during
            // the walk. For example, with FolderType "" and neither folder present,
            // "Calendar\\Work" creates Calendar as IPF.Appointment. Work is then also created as
            // IPF.Appointment, because FolderType is no longer empty.
            foreach (string folderName in folderNames)
            {
                if (pst != null)
                {
                    try
                    {
                        IEnumerable<FolderInfo> list = tempFolderInfo.EnumerateFolders();
                        bool isanyone = false;
                        foreach (FolderInfo fi in list)
                        {
                            if (fi.DisplayName == folderName)
                            {
                                isanyone = true;// folder exists;
                                tempFolderInfo = fi;
                            }
                        }
                        if (!isanyone)
                        {
                            // A missing segment named "Top-of-Information" forces IPF.Note. That
                            // value then stays in FolderType for every deeper segment created
                            // after it.
                            if (folderName == "Top-of-Information")
                            {
                                FolderType = "IPF.Note";
                            }
                            else if (FolderType == "")
                            {
                                if (folderName == "Inbox")
                                {
                                    FolderType = "IPF.Note";
                                }
                                else if (folderName == "Contacts")
                                {
                                    FolderType = "IPF.Contact";
                                }
                                else if (folderName == "Calendar")
                                {
                                    FolderType = "IPF.Appointment";
                                }
                                else if (folderName == "Journal")
                                {
                                    FolderType = "IPF.Activity";
                                }
                                else if (folderName == "Notes")
                                {
                                    FolderType = "IPF.StickyNote";
                                }
                                else if (folderName == "Tasks")
                                {
                                    FolderType = "IPF.Task";
                                }
                                else
                                {
                                    FolderType = "IPF.Note";
                                }
                            }
                            tempFolderInfo = tempFolderInfo.AddSubFolder(folderName, FolderType);
                        }
                    }
                    catch
                    {

                    }
                }

            }
            return pst.RootFolder.RetrieveFullPath();
        }
        /// <summary>
        /// Only a confirmed dialog changes the destination. Cancelling keeps the previous path, and
        /// the text box shows the same value as destinationPath.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {

                destinationPath = folderBrowser.SelectedPath;
                if (destinationPath != "")
                {
                    textBox1.Text = destinationPath;
                }
            }
        }
        /// <summary>
        /// Turns each byte into two lowercase hex digits, in array order. For example, { 0x0A, 0xFF
        /// } gives "0aff". The builder's capacity is twice the length, which is exactly the output
        /// size. A null array gives null, and an empty array gives "".
        /// </summary>
        internal static string FormatBytesAsHex(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            StringBuilder result = new StringBuilder(data.Length * 2);
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                result.AppendFormat("{0:x2}", b);
            }
            return result.ToString();
        }
        /// <summary>
        /// Reads the first eight bytes as a signed 64-bit integer in the machine's byte order and
        /// prefixes it with "bytearrays#". On a little-endian machine, { 1, 0, 0, 0, 0, 0, 0, 0 }
        /// gives "bytearrays#1". Bytes past the eighth are ignored. A shorter array makes
        /// BitConverter throw, which is caught, and the method returns "".
        /// </summary>
        internal static string FormatBytesAsInt64(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            try
            {
                string result = "bytearrays#";
                Int64 ss = BitConverter.ToInt64(data, 0);
                return result + ss.ToString();

            }
            catch
            {

            }

            return "";
        }
        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian. With the default decoder, a trailing odd byte
        /// or an unpaired surrogate becomes the replacement character instead of throwing. A null
        /// array gives null.
        /// </summary>
        internal static string FormatBytesAsUtf16(byte[] data)
        {
            if (data == null)
            {
                return null;
            }

            return Encoding.Unicode.GetString(data);
        }
        /// <summary>
        /// Decodes the bytes as UTF-8. With the default decoder, malformed sequences become
        /// replacement characters. A null array gives null, and any exception gives "".
        /// </summary>
        internal static string FormatBytesAsUtf8(byte[] data)
        {
            try{
                if (data == null)
                {
                    return null;
                }

                return Encoding.UTF8.GetString(data);
            }
            catch {
            return "";
            }
        }

        /// <summary>
        /// Searches for the needles in array order with ordinal string.Contains and stops at the
        /// first hit. On success it returns true and writes that needle into sPresentChar; on a
        /// miss it leaves sPresentChar unchanged. An empty needle matches any haystack, and a null
        /// haystack throws.
        /// </summary>
        static bool ContainsAny(string haystack, string[] needles,ref string sPresentChar)
        {
            foreach (var needle in needles)
            {
                if (haystack.Contains(needle))
                {
                    sPresentChar = needle;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The text box cannot be typed into, so this checks for a path chosen with Browse. The
        /// worker restores the UI and reports the end itself; its completion handler does both
        /// only when an error ended it early.
        /// </summary>
        private void SaveMailboxBtn_Click(object sender, EventArgs e)
        {
            // An empty destination means Browse was never confirmed, so the run is refused before
            // any worker is created.
            if (this.destinationPath == "")
            {
                MessageBox.Show("Please select destination path where you want to save mailbox", this.pd.pd_title);
                return;
            }
            // The caption is the gate for starting a run. While a run is active, the worker
            // disables this button, which prevents a second worker from starting.
            if (this.SaveMailboxBtn.Text == "Convert Now")
            {
                // This is only a notice. The 30-message limit itself is applied per folder inside
                // each export loop.
                if (this.SoftwareAs != "Full")
                {
					MessageBox.Show("This is trail version of software, trail version export the only 30 emails from each folders", this.pd.pd_title);
                }
                // Each click creates a fresh worker. Progress is not sent through ReportProgress:
                // the DoWork handler marshals its own UI updates with Invoke. The completion
                // handler is attached so that an exception escaping DoWork reaches the UI thread.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWorkSaveMailbox);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompletedSaveMailbox);
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on the UI thread. An error that ended the worker early, such as a source file that
        /// cannot be opened, restores the idle UI and is shown to the user.
        /// </summary>
        private void bw_RunWorkerCompletedSaveMailbox(object sender, RunWorkerCompletedEventArgs e)
        {
            // A normal or cancelled run leaves e.Error null. In that case the worker has already
            // restored the controls and reported the end, so nothing is done here.
            if (e.Error != null)
            {
                progressBar1.Value = 0;
                this.button3.Text = "Exit";
                this.SaveMailboxBtn.Enabled = true;
                loadingCircle1.Visible = false;
                loadingCircle1.Active = false;
                tableLayoutPanel1.Enabled = true;
                toolStripStatusL1.Text = "File Conversion process could not be completed";
                MessageBox.Show("File Conversion process could not be completed: " + e.Error.Message, this.pd.pd_title);
            }
        }
        /// <summary>
        /// Builds a MIME message with LumiSoft and writes it to emlpath. The address arguments are
        /// comma-separated lists, attchments is a semicolon-separated list of file paths, and
        /// bodypath is used as the body text itself, not read as a file. Each section has its own
        /// try block, so a failing section is left out and the rest is still written. The path is
        /// returned whether or not the file was written.
        /// </summary>
        private string createeml(string emlpath, string mimeheader, string bodypath, string bodytype, string attchments, string emlfrom, string emlto, string emlcc, string emlbcc, string emldate, string subject)
        {
            string fileName = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mail = mime.MainEntity;
                // The To list is created even when emlto is empty. From, Cc and Bcc get a list
                // only when their argument is non-empty.
                mail.To = new AddressList();
                emlto.Trim();
                if (emlto != "")
                {
                    try
                    {
                        foreach (string emltotemp in Regex.Split(emlto, ","))
                        {
                            if (emltotemp != "")
                            {
                                string[] parts = Regex.Split(emltotemp, "<");
                                int partCount = parts.Length;
                                string displayName = "";
                                string address = "";
                                if (partCount == 1)
                                {
                                    mail.To.Add(new MailboxAddress(emltotemp));
                                }
                                else
                                {
                                    if (partCount > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1];
                                        address = address.Replace(">", " ");
                                    }
                                    // The single-argument form is used only when the text before
                                    // "<" equals the cleaned text after it. Otherwise both the
                                    // name and the address are given.
                                    if (displayName == address)
                                    {
                                        mail.To.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mail.To.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (emlfrom != "")
                {
                    try
                    {
                        mail.From = new AddressList();
                        emlfrom.Trim();
                        // The From, Cc and Bcc lists are parsed with the same rules as the To
                        // list. An exception inside one list abandons the rest of that list only.
                        foreach (string emlfromtemp in Regex.Split(emlfrom, ","))
                        {
                            if (emlfromtemp != "")
                            {
                                string[] parts = Regex.Split(emlfromtemp, "<");
                                int partCount = parts.Length;
                                if (partCount == 1)
                                {
                                    mail.From.Add(new MailboxAddress(emlfromtemp));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (partCount > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1];
                                        address = address.Replace(">", " ");
                                    }
                                    if (displayName == address)
                                    {
                                        mail.From.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mail.From.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (emlcc != "")
                {
                    try
                    {
                        mail.Cc = new AddressList();
                        emlcc.Trim();
                        foreach (string emlcctemp in Regex.Split(emlcc, ","))
                        {
                            if (emlcctemp != "")
                            {
                                string[] parts = Regex.Split(emlcctemp, "<");
                                int partCount = parts.Length;
                                if (partCount == 1)
                                {
                                    mail.Cc.Add(new MailboxAddress(emlcctemp));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (partCount > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1];
                                        address = address.Replace(">", " ");
                                    }
                                    if (displayName == address)
                                    {
                                        mail.Cc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mail.Cc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (emlbcc != "")
                {
                    try
                    {
                        mail.Bcc = new AddressList();
                        emlbcc.Trim();
                        foreach (string emlbcctemp in Regex.Split(emlbcc, ","))
                        {
                            if (emlbcctemp != "")
                            {
                                string[] parts = Regex.Split(emlbcctemp, "<");
                                int partCount = parts.Length;
                                if (partCount == 1)
                                {
                                    mail.Bcc.Add(new MailboxAddress(emlbcctemp));
                                }
                                else
                                {
                                    string displayName = "";
                                    string address = "";
                                    if (partCount > 1)
                                    {
                                        displayName = parts[0];
                                        address = parts[1];
                                        address = address.Replace(">", " ");
                                    }
                                    if (displayName == address)
                                    {
                                        mail.Bcc.Add(new MailboxAddress(displayName));
                                    }
                                    else
                                    {
                                        mail.Bcc.Add(new MailboxAddress(displayName, address));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                // Parses the date with DateTime.Parse in the current culture. Text that does not
                // parse leaves the Date header unset, and the rest of the message is still built.
                if (emldate != null && emldate != "")
                {
                    try
                    {
                        mail.Date = DateTime.Parse(emldate);
                    }
                    catch { }
                }
                // A null subject leaves the header unset. An empty string is still assigned.
                if (subject != null)
                {
                    mail.Subject = subject;
                }
                try
                {
                    // The root part is multipart/mixed, and each attachment becomes a base64 child
                    // part named after its file. The whole loop shares one try block, so a missing
                    // or unreadable file stops the attachments after it, while those already added
                    // are kept.
                    mail.ContentType = MediaType_enum.Multipart_mixed;
                    if (attchments != "")
                    {
                        foreach (string attachmentPath in Regex.Split(attchments, ";"))
                        {
                            if (attachmentPath != "")
                            {
                                fileName = Path.GetFileName(attachmentPath);
                                MimeEntity attachmentsentityfile = mail.ChildEntities.Add();
                                attachmentsentityfile.ContentType = MediaType_enum.Application_octet_stream;
                                attachmentsentityfile.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachmentsentityfile.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                attachmentsentityfile.ContentDisposition_FileName = fileName;
                                attachmentsentityfile.DataFromFile(attachmentPath);
                            }
                        }
                    }
                }
                catch { }
                try
                {
                    // The body part is added after the attachments, so it is the last child part.
                    // For a bodytype other than "txt" or "html", the part is added with no content
                    // type or text.
                    MimeEntity messageentityforbody = mail.ChildEntities.Add();
                    if (bodytype == "txt")
                    {
                        messageentityforbody.ContentType = MediaType_enum.Text_plain;
                        messageentityforbody.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        messageentityforbody.ContentDisposition = ContentDisposition_enum.Inline;
                        messageentityforbody.DataText = bodypath;
                    }
                    else if (bodytype == "html")
                    {
                        messageentityforbody.ContentType = MediaType_enum.Text_html;
                        messageentityforbody.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        messageentityforbody.ContentDisposition = ContentDisposition_enum.Inline;
                        messageentityforbody.DataText = bodypath;
                    }
                }
                catch { }
                // Any exception raised before this point, other than in the sections with their
                // own try blocks, skips writing the file. The method still returns emlpath.
                mime.ToFile(emlpath);
            }
            catch { }
            return emlpath;
        }

        /// <summary>
        /// Removes every double and single quote. For example, "O'Neil" in double quotes becomes
        /// ONeil. A null argument throws; the callers wrap these calls in try blocks.
        /// </summary>
        private string removeChar(string str)
        {
            str = str.Replace("\"", "");
            str = str.Replace("'", "");
            return str;
        }

        /// <summary>
        /// Copies the addressing headers from the parsed MIME message into msg. It goes through
        /// every entity in MimeEntities, not only the main one. A later entity with a From header
        /// overwrites the sender fields, and a later Subject replaces the earlier one. Cc, Bcc and
        /// To addresses from each entity are appended as recipients.
        /// </summary>
        private void GetMessageHeader(Mime tempmime, MapiMessage msg)
        {
            #region From msg

            MimeEntity[] entities = tempmime.MimeEntities;
            if (entities != null)
            {
                // The loop declares i as the entity count and uses j as the index.
                for (int i = entities.Length, j = 0; j < i; j++)
                {
                    if (entities[j].From != null)
                    {
                        try
                        {
                            AddressList tempFrom = entities[j].From;
                            for (int t = 0; t < tempFrom.Count; t++)
                            {
                                if (tempFrom[t] != null)
                                {
                                    try
                                    {
                                        // An address list can hold entries that are not
                                        // MailboxAddress. The cast then throws, and the inner
                                        // catch skips that entry only.
                                        MailboxAddress tomailBoxAddress = (MailboxAddress)tempFrom[t];
                                        if (tomailBoxAddress != null)
                                        {
                                            // The display name and address are used for both the
                                            // sender and the sent-representing fields, with quotes
                                            // removed from each.
                                            msg.SenderName = removeChar(tomailBoxAddress.DisplayName);
                                            msg.SenderEmailAddress = removeChar(tomailBoxAddress.EmailAddress);
                                            msg.SenderSmtpAddress = removeChar(tomailBoxAddress.EmailAddress);
                                            msg.SentRepresentingName = removeChar(tomailBoxAddress.DisplayName);
                                            msg.SentRepresentingEmailAddress = removeChar(tomailBoxAddress.EmailAddress);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    if (entities[j].Cc != null)
                    {
                        try
                        {
                            AddressList tempCC = entities[j].Cc;
                            for (int t = 0; t < tempCC.Count; t++)
                            {
                                if (tempCC[t] != null)
                                {
                                    try
                                    {
                                        MailboxAddress tomailBoxAddress = (MailboxAddress)tempCC[t];
                                        if (tomailBoxAddress != null)
                                        {
                                            msg.Recipients.Add(removeChar(tomailBoxAddress.EmailAddress), removeChar(tomailBoxAddress.DisplayName),
                                                            MapiRecipientType.MAPI_CC);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    if (entities[j].Bcc != null)
                    {
                        try
                        {
                            AddressList tempBCC = entities[j].Bcc;
                            for (int t = 0; t < tempBCC.Count; t++)
                            {
                                if (tempBCC[t] != null)
                                {
                                    try
                                    {
                                        MailboxAddress tomailBoxAddress = (MailboxAddress)tempBCC[t];
                                        if (tomailBoxAddress != null)
                                        {
                                            msg.Recipients.Add(removeChar(tomailBoxAddress.EmailAddress), removeChar(tomailBoxAddress.DisplayName), MapiRecipientType.MAPI_BCC);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    if (entities[j].To != null)
                    {
                        try
                        {
                            AddressList tempTO = entities[j].To;
                            for (int t = 0; t < tempTO.Count; t++)
                            {
                                if (tempTO[t] != null)
                                {
                                    try
                                    {
                                        MailboxAddress tomailBoxAddress = (MailboxAddress)tempTO[t];
                                        if (tomailBoxAddress != null)
                                        {
                                            // For To recipients the address is passed unchanged;
                                            // only the display name has its quotes removed. Cc and
                                            // Bcc addresses are cleaned as well.
                                            msg.Recipients.Add(tomailBoxAddress.EmailAddress, removeChar(tomailBoxAddress.DisplayName), MapiRecipientType.MAPI_TO);
                                        }
                                    }
                                    catch (Exception) { }
                                }
                            }
                        }
                        catch (Exception) { }
                    }
                    if (entities[j].Subject != null)
                    {
                        msg.Subject = entities[j].Subject;
                    }
                }
                // Both the delivery time and the submit time come from the main entity's Date.
                // They are set only when the entity array is non-null.
                msg.DeliveryTime = tempmime.MainEntity.Date;
                msg.ClientSubmitTime = tempmime.MainEntity.Date;
            }

            #endregion
        }

        /// <summary>
        /// Reads the bytes as text with a StreamReader, which detects a byte-order mark and
        /// otherwise assumes UTF-8. A null array throws in the MemoryStream constructor, so the
        /// callers check Data for null first.
        /// </summary>
        private static string BytesToStringConverted(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                using (var streamReader = new StreamReader(stream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }
        /// <summary>
        /// Converts the EML file at emlPath into a MAPI message and appends it to currentFolder,
        /// which initFolder must have set. The message is marked as read. Parsing the file and
        /// adding the message are outside any try block, so their exceptions reach the caller; a
        /// failure while copying headers, attachments or body only leaves that part empty.
        /// </summary>
        private void AddMail(string emlPath)
        {
            if (currentFolder != null)
            {
                Mime newMsg = Mime.Parse(emlPath);
                MimeEntity[] entities = newMsg.MimeEntities;
                MapiMessage tempMapimsg = new MapiMessage();

                if (entities != null)
                {
                    try
                    {
                        GetMessageHeader(newMsg, tempMapimsg);
                        tempMapimsg.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch { }

                    // Only MIME attachments with a file name are copied. If adding the decoded
                    // Data fails, the still-encoded DataEncoded is tried as a fallback.
                    for (int i = newMsg.Attachments.Length, j = 0; j < i; j++)
                    {
                        if (newMsg.Attachments[j].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                tempMapimsg.Attachments.Add(newMsg.Attachments[j].ContentDisposition_FileName, newMsg.Attachments[j].Data);
                            }
                            catch
                            {
                                try
                                {
                                    tempMapimsg.Attachments.Add(newMsg.Attachments[j].ContentDisposition_FileName, newMsg.Attachments[j].DataEncoded);
                                }
                                catch { }
                            }
                        }
                    }
                    try
                    {
                        // The body source is chosen in this order: the HTML body first, then the
                        // text body, and finally the raw data of the MIME entities.
                        if (newMsg.BodyHtml != null)
                        {
                            tempMapimsg.SetBodyContent(newMsg.BodyHtml, BodyContentType.Html);
                        }
                        else if (newMsg.BodyText != null)
                        {
                            // A text body that contains the RTF signature anywhere is stored as
                            // RTF. Any other text body is stored as plain text.
                            if (newMsg.BodyText.Contains(@"{\rtf1"))
                            {
                                tempMapimsg.SetBodyContent(newMsg.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                tempMapimsg.SetBodyContent(newMsg.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int element = newMsg.MimeEntities.Length;
                            if (element > 0)
                            {
                                // The loop does not stop at the first part with data. Every
                                // non-null part is converted and set as RTF in turn, so the last
                                // such part becomes the body.
                                for (int lop = 0; lop < element; lop++)
                                {
                                    var entity = newMsg.MimeEntities[lop];
                                    if (entity.Data != null)
                                    {
                                        tempMapimsg.SetBodyContent(BytesToStringConverted(entity.Data), BodyContentType.Rtf);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                currentFolder.AddMessage(tempMapimsg);
            }
        }
        /// <summary>
        /// Performs the same EML-to-MAPI conversion as AddMail but writes the message to
        /// destinationPath instead of a PST folder. A format of "emlx" saves as EMLX; "msg" and
        /// every other value save as MSG. The whole method is one try block, so any failure,
        /// including a parse error, produces no file and no error.
        /// </summary>
        private void EMLtoMSGConverter(string emlPath, string destinationPath, string format)
        {
            try
            {
                Mime newMsg = Mime.Parse(emlPath);
                MimeEntity[] entities = newMsg.MimeEntities;
                MapiMessage tempMapimsg = new MapiMessage();
                if (entities != null)
                {
                    try
                    {
                        GetMessageHeader(newMsg, tempMapimsg);
                        tempMapimsg.SetMessageFlags(MapiMessageFlags.MSGFLAG_READ);
                    }
                    catch { }
                    for (int i = newMsg.Attachments.Length, j = 0; j < i; j++)
                    {
                        if (newMsg.Attachments[j].ContentDisposition_FileName != null)
                        {
                            try
                            {
                                tempMapimsg.Attachments.Add(newMsg.Attachments[j].ContentDisposition_FileName, newMsg.Attachments[j].Data);
                            }
                            catch
                            {
                                try
                                {
                                    tempMapimsg.Attachments.Add(newMsg.Attachments[j].ContentDisposition_FileName, newMsg.Attachments[j].DataEncoded);
                                }
                                catch { }
                            }
                        }
                    }
                    try
                    {
                        if (newMsg.BodyHtml != null)
                        {
                            tempMapimsg.SetBodyContent(newMsg.BodyHtml, BodyContentType.Html);
                        }
                        else if (newMsg.BodyText != null)
                        {
                            if (newMsg.BodyText.Contains(@"{\rtf1"))
                            {
                                tempMapimsg.SetBodyContent(newMsg.BodyText, BodyContentType.Rtf);
                            }
                            else
                            {
                                tempMapimsg.SetBodyContent(newMsg.BodyText, BodyContentType.PlainText);
                            }
                        }
                        else
                        {
                            int element = newMsg.MimeEntities.Length;
                            if (element > 0)
                            {
                                for (int lop = 0; lop < element; lop++)
                                {
                                    var entity = newMsg.MimeEntities[lop];
                                    if (entity.Data != null)
                                    {
                                        tempMapimsg.SetBodyContent(BytesToStringConverted(entity.Data), BodyContentType.Rtf);
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (format == "msg")
                {
                    tempMapimsg.Save(destinationPath);
                }
                else if (format == "emlx")
                {
                    tempMapimsg.Save(destinationPath, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlxFormat));
                }
                else
                {
                    tempMapimsg.Save(destinationPath);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Strips punctuation that is not wanted in file names. Letters, digits, spaces and both
        /// kinds of slash are kept, so folder separators survive. For example, "\\Top of Personal
        /// Folders\\Inbox.Old" becomes "\\Top of Personal Folders\\InboxOld".
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace("!", "");
            fileName = fileName.Replace("#", "");
            fileName = fileName.Replace("$", "");
            fileName = fileName.Replace("%", "");
            fileName = fileName.Replace("&", "");
            fileName = fileName.Replace("'", "");
            fileName = fileName.Replace("(", "");
            fileName = fileName.Replace(")", "");
            fileName = fileName.Replace("+", "");
            fileName = fileName.Replace(",", "");
            fileName = fileName.Replace(".", "");
            fileName = fileName.Replace(";", "");
            fileName = fileName.Replace("=", "");
            fileName = fileName.Replace("@", "");
            fileName = fileName.Replace("[", "");
            fileName = fileName.Replace("]", "");
            fileName = fileName.Replace("^", "");
            fileName = fileName.Replace("`", "");
            fileName = fileName.Replace("{", "");
            fileName = fileName.Replace("}", "");
            fileName = fileName.Replace("~", "");
            fileName = fileName.Replace("*", "");
            fileName = fileName.Replace("<", "");
            fileName = fileName.Replace(">", "");
            fileName = fileName.Replace("?", "");
            fileName = fileName.Replace("*", "");
            // This pattern matches only a run of non-alphanumeric characters that is directly
            // followed by a slash and then a backslash.
            fileName = Regex.Replace(fileName, @"[^0-9a-zA-Z]+/\\", "");
            return fileName;
        }

        /// <summary>
        /// Creates each level of a backslash-separated path, from the top down, by building a
        /// growing prefix with a trailing backslash. For example, "C:\\a\\b" checks "C:\\",
        /// "C:\\a\\" and "C:\\a\\b\\" in turn.
        /// </summary>
        private void CreateDirectoryRecursively(string path)
        {
            string[] paths = path.Split('\\');
            string parentPath = "";

            for (int i = 0; i < paths.Length; i++)
            {
                parentPath += paths[i] + "\\";
                
                if (!Directory.Exists(parentPath))
                    Directory.CreateDirectory(parentPath);
            }
        }

        /// <summary>
        /// Appends each backslash-separated segment of append to sourcePath with Path.Combine.
        /// Empty segments are dropped. For example, "D:\\out" with "\\Top\\Inbox" gives
        /// "D:\\out\\Top\\Inbox". An empty or null append returns sourcePath unchanged.
        /// </summary>
        private string PathCombine(string sourcePath, string append)
        {
            if (!string.IsNullOrEmpty(append))
            {
                foreach (var path in append.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!string.IsNullOrEmpty(path))
                        sourcePath = Path.Combine(sourcePath, path);
                }
            }

            return sourcePath;
        }

        /// <summary>
        /// Runs on the worker thread. It locks the UI, opens the source store, and runs the one
        /// branch that export_mode selects. It then releases the output store for "pst", restores
        /// the UI, and either closes the form or shows the completion message. Per-folder and
        /// per-message exceptions are swallowed inside the branches. Only exceptions outside them,
        /// such as failing to open the source, end the worker with an error.
        /// </summary>
        private void bw_DoWorkSaveMailbox(object sender, DoWorkEventArgs e)
        {
            // A missing source file skips the whole export and ends the worker with an error,
            // which its completion handler shows.
            if (File.Exists(this.SourceOSTPath))
            {
                // Called from the worker thread, InvokeRequired is true once the handle exists, so
                // the update runs on the UI thread. The else branch covers a direct call on the UI
                // thread. Disabling the options panel keeps export_mode and checkBox1 fixed while
                // the worker reads them.
                if (progressBar1.InvokeRequired)
                    progressBar1.Invoke(new MethodInvoker(delegate
                    {

                        progressBar1.Value = 0;
                        loadingCircle1.Visible = true;
                        loadingCircle1.Active = true;
                        this.button3.Text = "Cancel";
                        this.SaveMailboxBtn.Enabled = false;
                        tableLayoutPanel1.Enabled = false;
                    }));
                else
                {
                    progressBar1.Value = 0;
                    loadingCircle1.Visible = true;
                    loadingCircle1.Active = true;
                    this.button3.Text = "Cancel";
                    this.SaveMailboxBtn.Enabled = false;
                    tableLayoutPanel1.Enabled = false;
                }
                this.MessageLog = new List<savingLogProgress>();
                // The source store is opened once for the whole run and disposed when this block
                // ends. This happens after a normal finish, after a cancel, and when an exception
                // escapes.
                using (personalStorage = PersonalStorage.FromFile(this.SourceOSTPath))
                {
                    // The MSG, vCard and iCalendar exports share one loop. Unlike the EML, EMLX,
                    // HTML and MBOX branches, this loop does not filter messages by class: every
                    // message goes to the save call for the current mode.
                    if (this.export_mode == "msg" || this.export_mode == "vcf" || this.export_mode == "ics")
                    {
                        // Folders are exported in FolderList order, and only entries whose tree
                        // node is checked are processed.
                        foreach (clsFolderList item in this.FolderList)
                        {
                            if (this.cancel_process)
                            {
                                break;
                            }
                            if (item.TreeNode.Checked)
                            {
                                try
                                {
                                    // The folder is found again by entry ID in the store opened
                                    // here, so its contents are read through personalStorage
                                    // rather than through item.folderInfo. An unknown ID throws
                                    // and skips the folder through the outer catch.
                                    FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                    // The folder's full path becomes a relative directory. For
                                    // example, "\\Top of Personal Folders\\Inbox" with destination
                                    // "D:\\out" gives "D:\\out\\TopofPersonalFolders\\Inbox".
                                    // Directory.CreateDirectory also creates any missing parent
                                    // levels.
                                    string EmlDirectory = this.destinationPath + "\\" + GetValidFileName(folderInfo.RetrieveFullPath());
                                    Directory.CreateDirectory(EmlDirectory);
                                    this.tempLog = new savingLogProgress();
                                    this.tempLog.mailbox_name = this.DestinationStoreName;
                                    this.tempLog.folder_path = folderInfo.RetrieveFullPath();
                                    // The folder's content count fills the "Folders Item" column.
                                    // saved_message_count fills "Saved Item" and rises as messages
                                    // are processed.
                                    this.tempLog.loaded_message_count = folderInfo.ContentCount;
                                    this.tempLog.saved_message_count = 0;
                                    try
                                    {
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                // The first status text is replaced at once by the
                                                // folder text, so only "Extracting Folder" is seen.
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder : ( " + folderInfo.RetrieveFullPath() + " )";
                                            }));
                                        else
                                        {
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder : ( " + folderInfo.RetrieveFullPath() + " )";
                                        }
                                        // GetContents returns the entries for every message in the
                                        // folder in one collection, before any message is
                                        // extracted.
                                        MessageInfoCollection messages = folderInfo.GetContents();

                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                // The maximum is one more than the message count, so
                                                // that every later Value from 1 to Count stays in
                                                // range. For example, a folder of 10 messages gets
                                                // Maximum 11 and Values 1 to 10.
                                                progressBar1.Maximum = messages.Count + 1;
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";

                                                if (this.tempLog != null)
                                                {
                                                    // Each exported folder adds one row, even when it
                                                    // holds no messages. EnsureVisible scrolls the list
                                                    // to that newest row.
                                                    fastObjectListView1.AddObject(this.tempLog);
                                                    fastObjectListView1.RefreshObject(this.tempLog);
                                                    this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                }
                                            }));
                                        else
                                        {
                                            progressBar1.Maximum = messages.Count + 1;
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";

                                            if (this.tempLog != null)
                                            {
                                                fastObjectListView1.AddObject(this.tempLog);
                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                            }
                                        }
                                        // An empty folder still gets its directory and its log
                                        // row, but no files.
                                        if (messages.Count > 0)
                                        {
                                            int messagecount = 0;
                                            int counter = messages.Count;
                                        
                                            foreach (MessageInfo mailItem in messages)
                                            {
                                                // The position is incremented before the checks and
                                                // copied into counterstatus, which the Invoke
                                                // delegate below captures. For a trial run, the 31st
                                                // message raises the count to 31 and breaks, so
                                                // saved_message_count stays at 30.
                                                int counterstatus = ++messagecount;

                                                if (this.cancel_process)
                                                {
                                                    break;
                                                }
                                                if (this.SoftwareAs != "Full" && messagecount > 30)
                                                {
                                                    break;
                                                }
                                                // The saved count is set before the save is
                                                // attempted, so a message whose extraction or save
                                                // fails is still counted.
                                                this.tempLog.saved_message_count = messagecount;
                                                try
                                                {
                                                    MapiMessage message = personalStorage.ExtractMessage(mailItem);

                                                    // An empty or null subject becomes "". Characters
                                                    // that file names cannot hold (colon, angle
                                                    // brackets, double quote, both slashes, bar,
                                                    // question mark and asterisk) are removed, and the
                                                    // message's position is appended to keep names
                                                    // apart. For example, the 7th message "Re: Q3?"
                                                    // becomes "Re Q37", and a blank subject at position
                                                    // 3 gives "3".
                                                    string eSubject = message.Subject;
                                                    if (string.IsNullOrEmpty(eSubject))
                                                    {
                                                        eSubject = "";
                                                    }
                                                    eSubject = eSubject.Replace(":", "");
                                                    eSubject = eSubject.Replace("<", "");
                                                    eSubject = eSubject.Replace(">", "");
                                                    eSubject = eSubject.Replace(":", "");
                                                    eSubject = eSubject.Replace("\"", "");
                                                    eSubject = eSubject.Replace("\\", "");
                                                    eSubject = eSubject.Replace("/", "");
                                                    eSubject = eSubject.Replace("|", "");
                                                    eSubject = eSubject.Replace("?", "");
                                                    eSubject = eSubject.Replace("*", "");
                                                    eSubject += messagecount.ToString();

                                                    // The check measures directory plus name without the
                                                    // extension. At 250 or less, even a five-character
                                                    // extension keeps the full path under the
                                                    // 260-character Windows path limit. Longer names keep
                                                    // at most the first 25 characters of the subject, and
                                                    // the appended position stays so the names differ.
                                                    if (CountLength(EmlDirectory + "\\" + eSubject) > 250)
                                                    {
                                                        eSubject = eSubject.Substring(0, Math.Min(25, eSubject.Length - messagecount.ToString().Length)) + messagecount.ToString();
                                                    }

                                                    // The cast succeeds only for contact items. Any
                                                    // other message throws InvalidCastException, which
                                                    // is caught, so no file is written, but progress is
                                                    // still updated for it.
                                                    if (this.export_mode == "vcf")
                                                    {
                                                        try
                                                        {
                                                            ((MapiContact)message.ToMapiMessageItem()).Save(EmlDirectory + "\\" + eSubject + ".vcf", ContactSaveFormat.VCard);
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }
                                                    else if (this.export_mode == "ics")
                                                    {
                                                        // Only calendar items pass this cast. Other messages
                                                        // are skipped silently in the same way.
                                                        try
                                                        {
                                                            ((MapiCalendar)message.ToMapiMessageItem()).Save(EmlDirectory + "\\" + eSubject + ".ics", Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            // In "msg" mode every message is saved in MSG
                                                            // format, including contacts and calendar items.
                                                            message.Save(EmlDirectory + "\\" + eSubject + ".msg");
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    }
                                                    // Invoke runs the delegate synchronously on the UI
                                                    // thread, so tempLog and counterstatus still hold
                                                    // this message's values when it runs. The list view
                                                    // reads the bound properties again on RefreshObject.
                                                    if (label1.InvokeRequired)
                                                        label1.Invoke(new MethodInvoker(delegate
                                                    {
                                                        progressBar1.Value = counterstatus;
                                                        if (message.Subject != null)
                                                        {
                                                            // The status shows the raw subject, not the cleaned
                                                            // one. The total is the folder's full count even
                                                            // when the trial limit stops the loop early, for
                                                            // example "Saving Message 5/120".
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }));
                                                    else
                                                    {
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    else if (this.export_mode == "eml")
                    {
                        // Exports each mail-type message of every checked folder as an EML file in
                        // a directory named after the folder path. The loop, counters, trial limit
                        // and progress updates follow the same scheme as the MSG branch.
                        foreach (clsFolderList item in this.FolderList)
                        {
                            if (this.cancel_process)
                            {
                                break;
                            }
                            if (item.TreeNode.Checked)
                            {
                                try
                                {
                                    FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                    string EmlSaveDirectory = this.destinationPath + "\\" + GetValidFileName(folderInfo.RetrieveFullPath());
                                    this.tempLog = new savingLogProgress();
                                    this.tempLog.mailbox_name = this.DestinationStoreName;
                                    this.tempLog.folder_path = folderInfo.RetrieveFullPath();
                                    this.tempLog.loaded_message_count = folderInfo.ContentCount;
                                    this.tempLog.saved_message_count = 0;
                                    // Here the directory is created after the log fields are
                                    // filled. The order has no effect, because the row is added to
                                    // the list view later.
                                    Directory.CreateDirectory(EmlSaveDirectory);
                                    try
                                    {
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            }));
                                        else
                                        {
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                        }
                                        MessageInfoCollection messages = folderInfo.GetContents();
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                progressBar1.Maximum = messages.Count + 1;
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";

                                                if (this.tempLog != null)
                                                {
                                                    fastObjectListView1.AddObject(this.tempLog);
                                                    fastObjectListView1.RefreshObject(this.tempLog);
                                                    this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                }
                                            }));
                                        else
                                        {
                                            progressBar1.Maximum = messages.Count + 1;
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";

                                            if (this.tempLog != null)
                                            {
                                                fastObjectListView1.AddObject(this.tempLog);
                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                            }
                                        }

                                        if (messages.Count > 0)
                                        {
                                            int messagecount = 0;
                                            int counter = messages.Count;
                                        
                                            foreach (MessageInfo mailItem in messages)
                                            {
                                                int counterstatus = ++messagecount;

                                                if (this.cancel_process)
                                                {
                                                    break;
                                                }
                                                if (this.SoftwareAs != "Full" && messagecount > 30)
                                                {
                                                    break;
                                                }
                                                this.tempLog.saved_message_count = messagecount;
                                                try
                                                {
                                                    MapiMessage message = personalStorage.ExtractMessage(mailItem);

                                                    // Items whose message class contains,
                                                    // case-insensitively, "contact", "task",
                                                    // "stickynote", "appointment" or "activity" are
                                                    // skipped. They are still counted and shown in
                                                    // progress. For example, "IPM.Note" and
                                                    // "IPM.Schedule.Meeting.Request" are saved, while
                                                    // "IPM.Contact" and "IPM.TaskRequest" are not.
                                                    if (!message.MessageClass.ToLower().Contains("contact") &&
                                                        !message.MessageClass.ToLower().Contains("task") &&
                                                        !message.MessageClass.ToLower().Contains("stickynote") &&
                                                        !message.MessageClass.ToLower().Contains("appointment") &&
                                                        !message.MessageClass.ToLower().Contains("activity"))
                                                    {
                                                        string eSubject = message.Subject;

                                                        if (string.IsNullOrEmpty(eSubject))
                                                        {
                                                            eSubject = "";
                                                        }

                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("<", "");
                                                        eSubject = eSubject.Replace(">", "");
                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("\"", "");
                                                        eSubject = eSubject.Replace("\\", "");
                                                        eSubject = eSubject.Replace("/", "");
                                                        eSubject = eSubject.Replace("|", "");
                                                        eSubject = eSubject.Replace("?", "");
                                                        eSubject = eSubject.Replace("*", "");
                                                        eSubject += messagecount.ToString();
                                                        if (CountLength(EmlSaveDirectory + "\\" + eSubject) > 250)
                                                        {
                                                            eSubject = eSubject.Substring(0, Math.Min(25, eSubject.Length - messagecount.ToString().Length)) + messagecount.ToString();
                                                        }

                                                        // DefaultEml writes the message as a MIME file,
                                                        // named from the cleaned subject plus the position.
                                                        message.Save(EmlSaveDirectory + "\\" + eSubject + ".eml", Aspose.Email.SaveOptions.DefaultEml);
                                                    }

                                                    if (label1.InvokeRequired)
                                                        label1.Invoke(new MethodInvoker(delegate
                                                    {
                                                        progressBar1.Value = counterstatus;
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }));
                                                    else
                                                    {
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    else if (this.export_mode == "mbox")
                    {
                        // The writer stays null until it is opened: either once before the loop
                        // when merging, or per folder inside the folder-class test when not
                        // merging. Each writer uses the mboxrd variant with From-line escaping, so
                        // body lines that start with "From " are quoted and do not split messages.
                        Aspose.Email.Storage.Mbox.MboxStorageWriter mbox = null;
                        string destMbox = "";
                        if (this.checkBox1.Checked)
                        {
                            // The merged file sits directly in the destination directory and is
                            // named after DestinationStoreName, e.g. "galnoRo-Archive.mbox".
                            destMbox = this.destinationPath + "\\galnoRo-" + DestinationStoreName + ".mbox";
                            // In merge mode one writer receives the messages of every checked
                            // folder in FolderList order. It is disposed only after the folder
                            // loop ends.
                            mbox = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(destMbox, new Aspose.Email.Storage.Mbox.MboxSaveOptions { FromShouldBeEscaped = true });
                        }

                        foreach (clsFolderList item in this.FolderList)
                        {
                            if (this.cancel_process)
                            {
                                break;
                            }
                            if (item.TreeNode.Checked)
                            {
                                try
                                {
                                    FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                    // Unlike the EML, EMLX, MSG and HTML branches, this path goes
                                    // through CleanFileName and PathCombine. Spaces are kept and
                                    // punctuation such as dots and commas is removed, so the same
                                    // folder can map to different directory names in different
                                    // modes. PathCombine also drops the leading backslash of the
                                    // folder path, which Path.Combine would treat as rooted.
                                    // Forward slashes left in display names would act as extra
                                    // path separators, so they are replaced in the folder part only:
                                    // the destination itself may contain them (it does under Mono).
                                    string destPath = PathCombine(destinationPath, CleanFileName(folderInfo.RetrieveFullPath()).Replace("/", " "));
                                    // Unlike the other branches, the folder's log row is added
                                    // only after the folder passes the container-class test below.
                                    // Skipped folders therefore leave no row.
                                    this.tempLog = new savingLogProgress();
                                    this.tempLog.mailbox_name = this.DestinationStoreName;
                                    this.tempLog.folder_path = folderInfo.RetrieveFullPath();
                                    this.tempLog.loaded_message_count = folderInfo.ContentCount;
                                    this.tempLog.saved_message_count = 0;
                                    // Per-folder directories are created only when not merging.
                                    // The merged file is written straight into the destination
                                    // directory.
                                    if (!this.checkBox1.Checked)
                                        Directory.CreateDirectory(destPath);

                                    // Folders whose container class names contacts, tasks, sticky
                                    // notes, appointments or activities get no MBOX file. A folder
                                    // with no container class makes ToLower throw on null, and the
                                    // outer catch then skips that folder.
                                    if (!folderInfo.ContainerClass.ToLower().Contains("contact") &&
                                        !folderInfo.ContainerClass.ToLower().Contains("task") &&
                                        !folderInfo.ContainerClass.ToLower().Contains("stickynote") &&
                                        !folderInfo.ContainerClass.ToLower().Contains("appointment") &&
                                        !folderInfo.ContainerClass.ToLower().Contains("activity"))
                                    {
                                        if (!this.checkBox1.Checked)
                                        {
                                            // Per-folder files are named after the folder's
                                            // display name, with colon, backslash, question mark
                                            // and slash turned into spaces and then cleaned. For
                                            // example, a folder "Sent Items" gives "Sent
                                            // Items.mbox" inside its own directory.
                                            string mboxFileName = folderInfo.DisplayName.Replace(":", " ").Replace("\\", " ").Replace("?", " ").Replace("/", " ");
                                            destMbox = PathCombine(destPath, CleanFileName(mboxFileName) + ".mbox");
                                            mbox = new Aspose.Email.Storage.Mbox.MboxrdStorageWriter(destMbox, new Aspose.Email.Storage.Mbox.MboxSaveOptions { FromShouldBeEscaped = true });
                                        }
                                        try
                                        {
                                            if (progressBar1.InvokeRequired)
                                                progressBar1.Invoke(new MethodInvoker(delegate
                                                {
                                                    toolStripStatusL1.Text = "Loading Message";
                                                    toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                                    if (this.tempLog != null)
                                                    {
                                                        fastObjectListView1.AddObject(this.tempLog);
                                                        fastObjectListView1.RefreshObject(this.tempLog);
                                                        this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                    }
                                                }));
                                            else
                                            {
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                                if (this.tempLog != null)
                                                {
                                                    fastObjectListView1.AddObject(this.tempLog);
                                                    fastObjectListView1.RefreshObject(this.tempLog);
                                                    this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                }
                                            }
                                            MessageInfoCollection messages = folderInfo.GetContents();

                                            if (progressBar1.InvokeRequired)
                                                progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                progressBar1.Maximum = messages.Count + 1;
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            }));
                                            else
                                            {
                                                progressBar1.Maximum = messages.Count + 1;
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            }
                                            // Each message goes into the one open writer, either
                                            // the per-folder one or the merged one, in the order
                                            // GetContents returns the messages.
                                            if (messages.Count > 0)
                                            {
                                                int messagecount = 0;
                                                int counter = messages.Count;
                                            
                                                foreach (MessageInfo mailItem in messages)
                                                {
                                                    int counterstatus = ++messagecount;

                                                    if (this.cancel_process)
                                                    {
                                                        break;
                                                    }

                                                    if (this.SoftwareAs != "Full" && messagecount > 30)
                                                    {
                                                        break;
                                                    }


                                                    this.tempLog.saved_message_count = messagecount;
                                                    try
                                                    {
                                                        MapiMessage message = personalStorage.ExtractMessage(mailItem);

                                                        // The same message-class filter as in the EML branch
                                                        // applies, so non-mail items in a mail folder are
                                                        // counted but not written.
                                                        if (!message.MessageClass.ToLower().Contains("contact") &&
                                                            !message.MessageClass.ToLower().Contains("task") &&
                                                            !message.MessageClass.ToLower().Contains("stickynote") &&
                                                            !message.MessageClass.ToLower().Contains("appointment") &&
                                                            !message.MessageClass.ToLower().Contains("activity"))
                                                        {
                                                            string eSubject = message.Subject;
                                                            if (string.IsNullOrEmpty(eSubject))
                                                            {
                                                                eSubject = "";
                                                            }
                                                            eSubject = eSubject.Replace(":", "");
                                                            eSubject = eSubject.Replace("<", "");
                                                            eSubject = eSubject.Replace(">", "");
                                                            eSubject = eSubject.Replace(":", "");
                                                            eSubject = eSubject.Replace("\"", "");
                                                            eSubject = eSubject.Replace("\\", "");
                                                            eSubject = eSubject.Replace("/", "");
                                                            eSubject = eSubject.Replace("|", "");
                                                            eSubject = eSubject.Replace("?", "");
                                                            eSubject = eSubject.Replace("*", "");
                                                            eSubject += messagecount.ToString();

                                                            // The temporary file name is cleaned and shortened
                                                            // in the same way as the file names in the other
                                                            // branches.
                                                            if (CountLength(destPath + "\\" + eSubject) > 250)
                                                            {
                                                                eSubject = eSubject.Substring(0, Math.Min(25, eSubject.Length - messagecount.ToString().Length)) + messagecount.ToString();
                                                            }

                                                            // Each mail goes through a temporary EML file in
                                                            // tempPath, is loaded back as a MailMessage and then
                                                            // appended to the open writer. The temporary file is
                                                            // deleted afterwards, also when loading or writing it
                                                            // fails.
                                                            string tempEmlPath = this.tempPath + "\\" + eSubject + ".eml";
                                                            // This save sits outside the inner try. If it
                                                            // throws, the message-level catch skips the message,
                                                            // and the finally block that deletes the file does
                                                            // not run for it.
                                                            message.Save(tempEmlPath, Aspose.Email.SaveOptions.DefaultEml);
                                                             
                                                            try
                                                            {
                                                                if (File.Exists(tempEmlPath))
                                                                {
                                                                    // The EML is loaded back as a MailMessage and
                                                                    // appended as one mboxrd entry. A missing temporary
                                                                    // file simply adds nothing.
                                                                    mbox.WriteMessage(Aspose.Email.MailMessage.Load(tempEmlPath));
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            finally
                                                            {
                                                                File.Delete(tempEmlPath);
                                                            }
                                                
                                                        }

                                                        if (label1.InvokeRequired)
                                                            label1.Invoke(new MethodInvoker(delegate
                                                        {
                                                            progressBar1.Value = counterstatus;
                                                            if (message.Subject != null)
                                                            {
                                                                toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                            }
                                                            if (this.tempLog != null)
                                                            {
                                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                            }
                                                        }));
                                                        else
                                                        {
                                                            if (message.Subject != null)
                                                            {
                                                                toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                            }
                                                            if (this.tempLog != null)
                                                            {
                                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                        // A per-folder writer is disposed before the next folder
                                        // opens a new one. If nothing was written, for example
                                        // because every item was filtered out or failed, the
                                        // zero-length file is deleted. This clean-up is not
                                        // applied in merge mode.
                                        if (!this.checkBox1.Checked)
                                        {
                                            mbox.Dispose();
                                            try
                                            {
                                                if (File.Exists(destMbox))
                                                {
                                                    FileInfo fi = new FileInfo(destMbox);
                                                    if (fi.Length == 0)
                                                    {
                                                        File.Delete(destMbox);
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }

                        }
                        // The merged writer is disposed once after the loop. This also happens
                        // after a cancel, so the messages written before it stay in the file.
                        if (this.checkBox1.Checked)
                        {
                            mbox.Dispose();
                        }
                    }
                    else if (this.export_mode == "emlx")
                    {
                        // Exports mail-type messages as EMLX files, with the same directory naming
                        // and message filter as the EML branch. Here the cancel test comes before
                        // the position is incremented; that order changes nothing visible, because
                        // the loop stops either way.
                        foreach (clsFolderList item in this.FolderList)
                        {
                            if (this.cancel_process)
                            {
                                break;
                            }
                            if (item.TreeNode.Checked)
                            {
                                try
                                {
                                    FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                    string EmlSaveDirectory = this.destinationPath + "\\" + GetValidFileName(folderInfo.RetrieveFullPath());
                                    Directory.CreateDirectory(EmlSaveDirectory);

                                    this.tempLog = new savingLogProgress();
                                    this.tempLog.mailbox_name = this.DestinationStoreName;
                                    this.tempLog.folder_path = folderInfo.RetrieveFullPath();
                                    this.tempLog.loaded_message_count = folderInfo.ContentCount;
                                    this.tempLog.saved_message_count = 0;
                                    try
                                    {
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                                if (this.tempLog != null)
                                                {
                                                    fastObjectListView1.AddObject(this.tempLog);
                                                    fastObjectListView1.RefreshObject(this.tempLog);
                                                    this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                }
                                            }));
                                        else
                                        {
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            if (this.tempLog != null)
                                            {
                                                fastObjectListView1.AddObject(this.tempLog);
                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                            }
                                        }
                                        MessageInfoCollection messages = folderInfo.GetContents();

                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                        {
                                            progressBar1.Maximum = messages.Count + 1;
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            
                                        }));
                                        else
                                        {
                                            progressBar1.Maximum = messages.Count + 1;
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                        }
                                        if (messages.Count > 0)
                                        {
                                            int messagecount = 0;
                                            int counter = messages.Count;
                                            foreach (MessageInfo mailItem in messages)
                                            {
                                                if (this.cancel_process)
                                                {
                                                    break;
                                                }
                                                int counterstatus = ++messagecount;

                                                if (this.SoftwareAs != "Full" && messagecount > 30)
                                                {
                                                    break;
                                                }


                                                this.tempLog.saved_message_count = messagecount;
                                                try
                                                {
                                                    MapiMessage message = personalStorage.ExtractMessage(mailItem);

                                                    if (!message.MessageClass.ToLower().Contains("contact") &&
                                                        !message.MessageClass.ToLower().Contains("task") &&
                                                        !message.MessageClass.ToLower().Contains("stickynote") &&
                                                        !message.MessageClass.ToLower().Contains("appointment") &&
                                                        !message.MessageClass.ToLower().Contains("activity"))
                                                    {
                                                        string eSubject = message.Subject;
                                                        if (string.IsNullOrEmpty(eSubject))
                                                        {
                                                            eSubject = "";
                                                        }
                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("<", "");
                                                        eSubject = eSubject.Replace(">", "");
                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("\"", "");
                                                        eSubject = eSubject.Replace("\\", "");
                                                        eSubject = eSubject.Replace("/", "");
                                                        eSubject = eSubject.Replace("|", "");
                                                        eSubject = eSubject.Replace("?", "");
                                                        eSubject = eSubject.Replace("*", "");
                                                        eSubject += messagecount.ToString();

                                                        if (CountLength(EmlSaveDirectory + "\\" + eSubject) > 250)
                                                        {
                                                            eSubject = eSubject.Substring(0, Math.Min(25, eSubject.Length - messagecount.ToString().Length)) + messagecount.ToString();
                                                        }

                                                        // CreateSaveOptions with EmlxFormat writes the Apple
                                                        // Mail EMLX layout, a byte count followed by the
                                                        // MIME message.
                                                        message.Save(EmlSaveDirectory + "\\" + eSubject + ".emlx", Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.EmlxFormat));
                                                    }

                                                    if (label1.InvokeRequired)
                                                        label1.Invoke(new MethodInvoker(delegate
                                                    {
                                                        progressBar1.Value = counterstatus;
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }));
                                                    else
                                                    {
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    else if (this.export_mode == "html")
                    {
                        // Exports mail-type messages as HTML files. Directory naming, filtering,
                        // counting and progress are the same as in the EML branch.
                        foreach (clsFolderList item in this.FolderList)
                        {
                            if (this.cancel_process)
                            {
                                break;
                            }
                            if (item.TreeNode.Checked)
                            {
                                try
                                {
                                    FolderInfo folderInfo = personalStorage.GetFolderById(item.folderInfo.EntryId);
                                    string EmlSaveDirectory = this.destinationPath + "\\" + GetValidFileName(folderInfo.RetrieveFullPath());
                                    Directory.CreateDirectory(EmlSaveDirectory);

                                    this.tempLog = new savingLogProgress();
                                    this.tempLog.mailbox_name = this.DestinationStoreName;
                                    this.tempLog.folder_path = folderInfo.RetrieveFullPath();
                                    this.tempLog.loaded_message_count = folderInfo.ContentCount;
                                    this.tempLog.saved_message_count = 0;
                                    try
                                    {
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                toolStripStatusL1.Text = "Loading Message";
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                                if (this.tempLog != null)
                                                {
                                                    fastObjectListView1.AddObject(this.tempLog);
                                                    fastObjectListView1.RefreshObject(this.tempLog);
                                                    this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                                }
                                            }));
                                        else
                                        {
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                            if (this.tempLog != null)
                                            {
                                                fastObjectListView1.AddObject(this.tempLog);
                                                fastObjectListView1.RefreshObject(this.tempLog);
                                                this.fastObjectListView1.EnsureVisible(this.fastObjectListView1.GetItemCount() - 1);
                                            }
                                        }
                                        MessageInfoCollection messages = folderInfo.GetContents();
                                        if (progressBar1.InvokeRequired)
                                            progressBar1.Invoke(new MethodInvoker(delegate
                                            {
                                                // In this Invoke path the two status assignments are
                                                // in the reverse order, so the label ends on
                                                // "Loading Message" rather than on the folder text.
                                                progressBar1.Maximum = messages.Count + 1;
                                                toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                                toolStripStatusL1.Text = "Loading Message";
                                            }));
                                        else
                                        {
                                            progressBar1.Maximum = messages.Count + 1;
                                            toolStripStatusL1.Text = "Loading Message";
                                            toolStripStatusL1.Text = "Extracting Folder: ( " + folderInfo.RetrieveFullPath() + " )";
                                        }

                                        if (messages.Count > 0)
                                        {
                                            int messagecount = 0;
                                            int counter = messages.Count;
                                            foreach (MessageInfo mailItem in messages)
                                            {
                                                if (this.cancel_process)
                                                {
                                                    break;
                                                }
                                                int counterstatus = ++messagecount;
                                                if (this.SoftwareAs != "Full" && messagecount > 30)
                                                {
                                                    break;
                                                }


                                                this.tempLog.saved_message_count = messagecount;
                                                try
                                                {
                                                    MapiMessage message = personalStorage.ExtractMessage(mailItem);

                                                    if (!message.MessageClass.ToLower().Contains("contact") &&
                                                        !message.MessageClass.ToLower().Contains("task") &&
                                                        !message.MessageClass.ToLower().Contains("stickynote") &&
                                                        !message.MessageClass.ToLower().Contains("appointment") &&
                                                        !message.MessageClass.ToLower().Contains("activity"))
                                                    {
                                                        string eSubject = message.Subject;
                                                        if (string.IsNullOrEmpty(eSubject))
                                                        {
                                                            eSubject = "";
                                                        }
                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("<", "");
                                                        eSubject = eSubject.Replace(">", "");
                                                        eSubject = eSubject.Replace(":", "");
                                                        eSubject = eSubject.Replace("\"", "");
                                                        eSubject = eSubject.Replace("\\", "");
                                                        eSubject = eSubject.Replace("/", "");
                                                        eSubject = eSubject.Replace("|", "");
                                                        eSubject = eSubject.Replace("?", "");
                                                        eSubject = eSubject.Replace("*", "");
                                                        eSubject += messagecount.ToString();

                                                        if (CountLength(EmlSaveDirectory + "\\" + eSubject) > 250)
                                                        {
                                                            eSubject = eSubject.Substring(0, Math.Min(25, eSubject.Length - messagecount.ToString().Length)) + messagecount.ToString();
                                                        }

                                                        // DefaultHtml renders the message as an HTML file,
                                                        // named from the cleaned subject plus the position.
                                                        message.Save(EmlSaveDirectory + "\\" + eSubject + ".html", Aspose.Email.SaveOptions.DefaultHtml);
                                                    }

                                                    if (label1.InvokeRequired)
                                                        label1.Invoke(new MethodInvoker(delegate
                                                    {
                                                        progressBar1.Value = counterstatus;
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }
                                                    }));
                                                    else
                                                    {
                                                        if (message.Subject != null)
                                                        {
                                                            toolStripStatusL1.Text = "Saving Message " + counterstatus.ToString() + "/" + counter.ToString() + ": ( " + message.Subject + " )";
                                                        }
                                                        if (this.tempLog != null)
                                                        {
                                                            fastObjectListView1.RefreshObject(this.tempLog);
                                                        }

                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                }
                // The output store created by CreatePST is released here only when the mode is
                // "pst". The branches above do not use it.
                if (this.export_mode == "pst")
                {
                    ReleaseStore();
                }
                // The controls go back to the idle state after a normal finish and after a cancel.
                // An exception that escapes skips this and is handled by the completion handler
                // instead.
                if (progressBar1.InvokeRequired)
                    progressBar1.Invoke(new MethodInvoker(delegate
                    {
                        progressBar1.Value = 0;
                        this.button3.Text = "Exit";
                        this.SaveMailboxBtn.Enabled = true;
                        loadingCircle1.Visible = false;
                        loadingCircle1.Active = false;
                        tableLayoutPanel1.Enabled = true;
                        toolStripStatusL1.Text = "File Conversion process has been completed";
                    }));
                else
                {
                    progressBar1.Value = 0;
                    this.button3.Text = "Exit";
                    this.SaveMailboxBtn.Enabled = true;
                    loadingCircle1.Visible = false;
                    loadingCircle1.Active = false;
                    tableLayoutPanel1.Enabled = true;
                    toolStripStatusL1.Text = "File Conversion process has been completed";
                }
            }
            else
                throw new FileNotFoundException("Could not find file '" + this.SourceOSTPath + "'.", this.SourceOSTPath);

            // Close and the completion message run on the UI thread through Invoke; under Mono a
            // message box on this thread would paint beside the UI thread and corrupt libgdiplus.
            if (this.cancel_process)
            {
                // A cancelled run closes the dialog without a completion message.
                if (progressBar1.InvokeRequired)
                    progressBar1.Invoke(new MethodInvoker(delegate
                    {
                        this.Close();
                    }));
                else
                    this.Close();
            }
            else
            {
                // A finished run reports completion through Invoke. Because Invoke is synchronous,
                // the worker waits until the box is dismissed before its completion handler can
                // run.
                progressBar1.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show("File Conversion process has been completed", this.pd.pd_title);
                }));
            }
        }
        /// <summary>
        /// Returns the string's length, or 0 when it is null, because the NullReferenceException is
        /// caught. For example, "D:\\out\\Inbox\\Hello3" gives 19.
        /// </summary>
        private int CountLength(string str)
        {
            int count = 0;
            try
            {
                count = str.Length;
            }
            catch { }
            return count;
        }

        /// <summary>
        /// Writes the whole array to _FileName. The file is created, or truncated if it exists. Any
        /// failure is written to the console and returns false. With a null array, the file has
        /// already been created empty when Write throws.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                using (FileStream _FileStream = new FileStream(_FileName, FileMode.Create, FileAccess.Write))
                {
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                }
                return true;
            }
            catch (Exception _Exception)
            {

                Console.WriteLine("Exception caught in process: {0}", _Exception.ToString());
            }
            return false;
        }

        /// <summary>
        /// Makes a relative directory path from a folder path. Colons and every space are removed,
        /// the path is split on both backslash and forward slash, segments made only of dots (such
        /// as "..") are dropped, and the rest are joined with backslashes. For example, "\\Top of
        /// Personal Folders\\Inbox/Old" gives "TopofPersonalFolders\\Inbox\\Old". An empty path
        /// gives "".
        /// </summary>
        private string GetValidFileName(string fileName)
        {
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace(" ", string.Empty);
            List<string> segments = new List<string>();
            foreach (string segment in fileName.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (segment.Trim('.').Length > 0)
                {
                    segments.Add(segment);
                }
            }
            return string.Join("\\", segments);
        }

        /// <summary>
        /// Each radio handler writes its mode without checking Checked, so it runs when its button
        /// is checked and also when it is unchecked. Whichever handler of the group runs last
        /// decides export_mode. This handler selects EML.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "eml";
        }

        /// <summary>
        /// Selects the MBOX export, which is also the default set on load.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "mbox";
        }

        /// <summary>
        /// Selects the MSG export, which writes every message as an MSG file.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "msg";
        }

        /// <summary>
        /// Selects the iCalendar export. Only calendar items produce files in this mode.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "ics";
        }

        /// <summary>
        /// Selects the EMLX export.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "emlx";
        }

        /// <summary>
        /// Selects the vCard export. Only contact items produce files in this mode.
        /// </summary>
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "vcf";
        }

        /// <summary>
        /// Selects the HTML export.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "html";
        }

        /// <summary>
        /// Selects the same mode as radioButton2's handler.
        /// </summary>
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            this.export_mode = "msg";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveostpstOptions));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fastObjectListView1 = new Paravit.FastObjectListView();
            this.olvColumn3 = new Paravit.OLVColumn();
            this.olvColumn1 = new Paravit.OLVColumn();
            this.olvColumn4 = new Paravit.OLVColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.button3 = new System.Windows.Forms.Button();
            this.SaveMailboxBtn = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label7 = new System.Windows.Forms.Label();
            this.labellctype = new System.Windows.Forms.Label();
            this.toolStripStatusL1 = new System.Windows.Forms.Label();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(110, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(375, 20);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Select Folder : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(11, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Save Options";
            // 
            // fastObjectListView1
            // 
            this.fastObjectListView1.AllColumns.Add(this.olvColumn3);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn1);
            this.fastObjectListView1.AllColumns.Add(this.olvColumn4);
            this.fastObjectListView1.AllowColumnReorder = true;
            this.fastObjectListView1.AllowDrop = true;
            this.fastObjectListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fastObjectListView1.CellEditUseWholeCell = false;
            this.fastObjectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn3,
            this.olvColumn1,
            this.olvColumn4});
            this.fastObjectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastObjectListView1.FullRowSelect = true;
            this.fastObjectListView1.GridLines = true;
            this.fastObjectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastObjectListView1.HeaderUsesThemes = true;
            this.fastObjectListView1.HeaderWordWrap = true;
            this.fastObjectListView1.HideSelection = false;
            this.fastObjectListView1.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.fastObjectListView1.IncludeColumnHeadersInCopy = true;
            this.fastObjectListView1.Location = new System.Drawing.Point(12, 219);
            this.fastObjectListView1.Name = "fastObjectListView1";
            this.fastObjectListView1.SelectColumnsOnRightClickBehaviour = Paravit.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.fastObjectListView1.ShowGroups = false;
            this.fastObjectListView1.ShowImagesOnSubItems = true;
            this.fastObjectListView1.Size = new System.Drawing.Size(564, 135);
            this.fastObjectListView1.TabIndex = 6;
            this.fastObjectListView1.UseCompatibleStateImageBehavior = false;
            this.fastObjectListView1.UseExplorerTheme = true;
            this.fastObjectListView1.UseFiltering = true;
            this.fastObjectListView1.View = System.Windows.Forms.View.Details;
            this.fastObjectListView1.VirtualMode = true;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "folder_path";
            this.olvColumn3.FillsFreeSpace = true;
            this.olvColumn3.Text = "Folder Path";
            this.olvColumn3.Width = 181;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "loaded_message_count";
            this.olvColumn1.Text = "Folders Item";
            this.olvColumn1.Width = 120;
            // 
            // olvColumn4
            // 
            this.olvColumn4.AspectName = "saved_message_count";
            this.olvColumn4.Text = "Saved Item";
            this.olvColumn4.Width = 120;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(586, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.Location = new System.Drawing.Point(303, 446);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 33);
            this.button3.TabIndex = 11;
            this.button3.Text = "Exit";
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SaveMailboxBtn
            // 
            this.SaveMailboxBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(181)))), ((int)(((byte)(73)))));
            this.SaveMailboxBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveMailboxBtn.ForeColor = System.Drawing.Color.White;
            this.SaveMailboxBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveMailboxBtn.Location = new System.Drawing.Point(175, 446);
            this.SaveMailboxBtn.Name = "SaveMailboxBtn";
            this.SaveMailboxBtn.Size = new System.Drawing.Size(122, 34);
            this.SaveMailboxBtn.TabIndex = 10;
            this.SaveMailboxBtn.Text = "Convert Now";
            this.SaveMailboxBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.SaveMailboxBtn.UseVisualStyleBackColor = false;
            this.SaveMailboxBtn.Click += new System.EventHandler(this.SaveMailboxBtn_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(491, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "Browse";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "Logs";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 390);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(562, 10);
            this.progressBar1.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 366);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(133, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "Conversion Process : ";
            // 
            // labellctype
            // 
            this.labellctype.AutoSize = true;
            this.labellctype.BackColor = System.Drawing.Color.Transparent;
            this.labellctype.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labellctype.ForeColor = System.Drawing.Color.Teal;
            this.labellctype.Location = new System.Drawing.Point(300, 193);
            this.labellctype.Name = "labellctype";
            this.labellctype.Size = new System.Drawing.Size(97, 17);
            this.labellctype.TabIndex = 29;
            this.labellctype.Text = "License Type:";
            // 
            // toolStripStatusL1
            // 
            this.toolStripStatusL1.AutoSize = true;
            this.toolStripStatusL1.Location = new System.Drawing.Point(74, 420);
            this.toolStripStatusL1.Name = "toolStripStatusL1";
            this.toolStripStatusL1.Size = new System.Drawing.Size(28, 13);
            this.toolStripStatusL1.TabIndex = 30;
            this.toolStripStatusL1.Text = "-------";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = true;
            this.loadingCircle1.Color = System.Drawing.SystemColors.MenuHighlight;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(18, 408);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(39, 34);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 31;
            this.loadingCircle1.Text = "Loading Message";
            this.loadingCircle1.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 364F));
            this.tableLayoutPanel1.Controls.Add(this.radioButton5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioButton7, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radioButton3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioButton4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButton2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButton6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.radioButton8, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 77);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(564, 108);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(201, 60);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(86, 17);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.Text = "Save to vCal";
            this.radioButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(201, 85);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(93, 17);
            this.radioButton7.TabIndex = 6;
            this.radioButton7.Text = "Save to vCard";
            this.radioButton7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(5, 5);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(96, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Save to MBOX";
            this.radioButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(201, 34);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(87, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "Save to EML";
            this.radioButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(5, 34);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(89, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Save to MSG";
            this.radioButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(5, 60);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(94, 17);
            this.radioButton6.TabIndex = 5;
            this.radioButton6.Text = "Save to EMLX";
            this.radioButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(5, 85);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(95, 17);
            this.radioButton8.TabIndex = 7;
            this.radioButton8.Text = "Save to HTML";
            this.radioButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(201, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(194, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Merge All Folder to Single Mbox File";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // SaveostpstOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(586, 512);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.toolStripStatusL1);
            this.Controls.Add(this.labellctype);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.SaveMailboxBtn);
            this.Controls.Add(this.fastObjectListView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveostpstOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Options";
            this.Load += new System.EventHandler(this.SaveMailbox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fastObjectListView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
