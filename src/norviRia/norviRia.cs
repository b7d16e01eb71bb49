/*
 * Lets the user pick an Outlook data file and export its folders, after a licence check when the
 * window loads. Opening a file reads its folder tree through Aspose's PersonalStorage into
 * treeView1 and FolderList, pairing each node with its FolderInfo. Export hands the path, that
 * list, the tree, the product details and the edition to SaveostpstOptions as a modal dialog.
 * SourceOSTPath and FolderList are written by OpenBtn_Click and read by ExportBtn_Click. ExportBtn
 * is enabled only after a file has been read without error, so Export cannot run before a
 * successful Open.
 */
using Aspose.Email.Storage.Pst;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using vsoftware_comman_api;

namespace norviRia
{
    /// <summary>
    /// Main window. Opens an OST or PST file, shows its folders with check boxes, all checked,
    /// and hands the file and its folders to the export dialog.
    /// </summary>
    public class norviRia : Form
    {
        private IContainer components = null;
        private LicenseLib _licenseLib;
        /// <summary>
        /// Non-null only while the evaluation dialog is showing; FormClosing uses this to tell an
        /// exit call made from that dialog apart from any other close.
        /// </summary>
        private EvaluationsDlg evaluations;
        /// <summary>
        /// Set by FormClosing while the dialog is open, and read by Load once ShowDialog returns.
        /// </summary>
        private bool exitRequested;
        private Lisense lc = new Lisense();
        private Product pd = new Product
        {
            pd_title = "norviRia OST PST Converter",
            pd_buyurl = "http://www.mailtools.example/buy",
            pd_about_url = "http://www.mailtools.example",
            pd_sales = "sales@mailtools.example",
            pd_support = "support@mailtools.example"
        };
        /// <summary>
        /// "Full" when the licence library reports an activated copy, else "Trial".
        /// </summary>
        private string SoftwareAs;
        private string SourceOSTPath = "";
        /// <summary>
        /// One entry per folder, in the depth-first order AddFolders visits them. The export dialog
        /// receives this same list object, not a copy.
        /// </summary>
        private List<clsFolderList> FolderList = new List<clsFolderList>();
        private TreeView treeView1;
        private Button OpenBtn;
        private Button ExportBtn;

        public norviRia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlicensed, the evaluation dialog shows before the window; it can activate the copy,
        /// so the edition is decided after it closes.
        /// </summary>
        private void norviRia_Load(object sender, EventArgs e)
        {
            _licenseLib = new LicenseLib();
            if (!_licenseLib.software_status)
            {
                evaluations = new EvaluationsDlg();
                evaluations.pd = pd;
                evaluations.lc = lc;
                evaluations._licenseLib = _licenseLib;
                evaluations.ShowDialog(this);
                // Clearing the field after disposing means later exit calls are no longer
                // cancelled by FormClosing.
                evaluations.Dispose();
                evaluations = null;
                if (exitRequested)
                {
                    Close();
                    return;
                }
            }
            // Read again here, rather than before the dialog, because activation inside the dialog
            // can change the status.
            SoftwareAs = _licenseLib.software_status ? "Full" : "Trial";
        }

        /// <summary>
        /// The evaluation dialog's Close button calls Application.Exit. Under Mono that disposes
        /// this window before the quit message is posted to it, and the message loop then waits
        /// for ever; so this window ends the dialog instead and closes itself once it returns.
        /// </summary>
        private void norviRia_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (evaluations != null && e.CloseReason == CloseReason.ApplicationExitCall)
            {
                // Cancelling keeps this window alive; closing the dialog lets ShowDialog in Load
                // return, and Load then closes the window itself.
                e.Cancel = true;
                exitRequested = true;
                evaluations.Close();
            }
        }

        private void OpenBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "Outlook Data File (*.ost;*.pst)|*.ost;*.pst";
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                SourceOSTPath = openFile.FileName;
                // Cleared before reading, so a failed open never leaves the previous file's
                // folders exportable.
                FolderList.Clear();
                treeView1.Nodes.Clear();
                ExportBtn.Enabled = false;
                try
                {
                    // Read only and closed again, so that the export can open the file itself.
                    using (PersonalStorage personalStorage = PersonalStorage.FromFile(SourceOSTPath, false))
                    {
                        // The root folder gets no node of its own; its subfolders become the
                        // top-level nodes.
                        AddFolders(personalStorage.RootFolder, treeView1.Nodes);
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read leaves nothing to export; a damaged one may have added some folders.
                    FolderList.Clear();
                    treeView1.Nodes.Clear();
                    MessageBox.Show("The OST/PST file could not be opened: " + ex.Message, pd.pd_title);
                    return;
                }
                treeView1.ExpandAll();
                ExportBtn.Enabled = true;
            }
        }

        /// <summary>
        /// One checked node and one clsFolderList for each folder below parent, depth first.
        /// </summary>
        private void AddFolders(FolderInfo parent, TreeNodeCollection nodes)
        {
            foreach (FolderInfo folder in parent.GetSubFolders())
            {
                TreeNode node = nodes.Add(folder.DisplayName);
                node.Checked = true;
                FolderList.Add(new clsFolderList { TreeNode = node, folderInfo = folder });
                // For a root holding Inbox, which holds Sub, this adds the Inbox node, then Sub
                // beneath it, and FolderList becomes [Inbox, Sub].
                AddFolders(folder, node.Nodes);
            }
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            // Disposing the dialog here frees it as soon as ShowDialog returns.
            using (SaveostpstOptions options = new SaveostpstOptions())
            {
                options.pd = pd;
                options.SoftwareAs = SoftwareAs;
                options.SourceOSTPath = SourceOSTPath;
                options.FolderList = FolderList;
                // For example, a path ending in archive.ost gives "archive".
                options.DestinationStoreName = Path.GetFileNameWithoutExtension(SourceOSTPath);
                options.tempPath = Path.GetTempPath();
                options.MailBoxRecovery = this;
                options.treeView = treeView1;
                options.ShowDialog(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.OpenBtn = new System.Windows.Forms.Button();
            this.ExportBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(12, 56);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(562, 392);
            this.treeView1.TabIndex = 2;
            // 
            // OpenBtn
            // 
            this.OpenBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(92)))), ((int)(((byte)(115)))));
            this.OpenBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenBtn.ForeColor = System.Drawing.Color.White;
            this.OpenBtn.Location = new System.Drawing.Point(12, 12);
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.Size = new System.Drawing.Size(122, 34);
            this.OpenBtn.TabIndex = 0;
            this.OpenBtn.Text = "Open OST/PST";
            this.OpenBtn.UseVisualStyleBackColor = false;
            this.OpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(181)))), ((int)(((byte)(73)))));
            this.ExportBtn.Enabled = false;
            this.ExportBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExportBtn.ForeColor = System.Drawing.Color.White;
            this.ExportBtn.Location = new System.Drawing.Point(140, 12);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Size = new System.Drawing.Size(122, 34);
            this.ExportBtn.TabIndex = 1;
            this.ExportBtn.Text = "Export";
            this.ExportBtn.UseVisualStyleBackColor = false;
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // norviRia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(586, 460);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.ExportBtn);
            this.Controls.Add(this.OpenBtn);
            this.Name = "norviRia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "norviRia OST PST Converter";
            this.Load += new System.EventHandler(this.norviRia_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.norviRia_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
