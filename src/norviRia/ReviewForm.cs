/*
 * Shows a dialog that collects a reviewer's name, e-mail, company, a three-way experience choice
 * and a free-text review, and sends them in one HTTP request to a fixed address. The caller sets
 * ProductInfo, and optionally LicenseInfo, before the form is shown. The product title is used in
 * every message box and in the request body, and the serial number goes into the body. The
 * radio-button handlers and the Load handler keep the experience field current. Send_Butt checks
 * the text boxes, builds the body and passes it to postXMLData, and the form closes only after a
 * reply body comes back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Net;
using vsoftware_comman_api;

namespace norviRia
{
    public class ReviewForm : Form
    {
        //This section of code processes the information entered into the review form
        private string experience;
        private string full_name;
        private string email;
        private string company;
        private string comment;
        /// <summary>
        /// Set once in the constructor and sent unchanged in every request made from this form.
        /// </summary>
        private string _euro_date;
        private IContainer components = null;
        private PictureBox Header_pb;
        private Label Name_lbl;
        private Label Em_lbl;
        private Label Comp_lbl;
        private Label Question_lbl;
        private Label Comm_lbl;
        private TextBox Name_tb;
        private TextBox Em_tb;
        private TextBox Comp_tb;
        private TextBox Comm_tb;
        private Button Send_btn;
        private Button Close_btn;
        private RadioButton Yes_rb;
        private RadioButton No_rb;
        private RadioButton Same_rb;
        private Label Title_lbl;
        private string _SoftwareAs;
        public string SoftwareAs
        {
            get
            {
                return _SoftwareAs;
            }
            set
            {
                _SoftwareAs = value;
            }
        }
        /// <summary>
        /// Needs a value before Send is clicked, because every branch of Send_Butt reads
        /// ProductInfo.pd_title.
        /// </summary>
        private Product _pd;
        public Product ProductInfo
        {
            get
            {
                return _pd;
            }
            set
            {
                _pd = value;
            }
        }
        /// <summary>
        /// May stay null. In that case the request carries an empty serial number.
        /// </summary>
        private Lisense _lc;
        public Lisense LicenseInfo
        {
            get
            {
                return _lc;
            }
            set
            {
                _lc = value;
            }
        }
        public ReviewForm()
        {
            // This runs before InitializeComponent, so the value is ready before any control
            // handler can fire.
            _euro_date = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(0);
            InitializeComponent();
        }
        private void Close_Butt(object sender, EventArgs e)
        {
            this.Close();
        }
        private void Send_Butt(object sender, EventArgs e)
        {
            full_name = Name_tb.Text;
            email = Em_tb.Text;
            company = Comp_tb.Text;
            comment = Comm_tb.Text;
            string serial_no = "";
            try
            {
                if (LicenseInfo != null) {
                    serial_no = LicenseInfo.serial_no;
                }
            } catch {
              
            }
            // The checks run in form order (name, e-mail, company, review). Each empty box stops
            // the send with its own message and leaves the form open. IsNullOrEmpty accepts a
            // value made only of spaces.
            if (string.IsNullOrEmpty(full_name))
            {
                MessageBox.Show(Constants.InputAlert, ProductInfo.pd_title);
                return;
            }
            else if (string.IsNullOrEmpty(email))
            {
                MessageBox.Show(Constants.InputEmail, ProductInfo.pd_title);
                return;
            }
            else if (string.IsNullOrEmpty(company))
            {
                MessageBox.Show(Constants.CompnyName, ProductInfo.pd_title);
                return;
            }
            else if (string.IsNullOrEmpty(comment))
            {
                MessageBox.Show(Constants.Write_review, ProductInfo.pd_title);
                return;
            }
            string url = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(260);
            string request_xml = "";
            // Each line wraps one value between a decoded opening piece and a decoded closing
            // piece. The service receives the lines in this order, each followed by
            // Environment.NewLine. The values typed into the form are XML-escaped.
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(362) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(398) + ProductInfo.pd_title + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(418) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(440) + _euro_date + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(460) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(482) + serial_no + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(510) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(540) + System.Security.SecurityElement.Escape(full_name) + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(556) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(574) + System.Security.SecurityElement.Escape(email) + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(592) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(612) + System.Security.SecurityElement.Escape(company) + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(634) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(658) + experience + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(682) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(708) + System.Security.SecurityElement.Escape(comment) + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(732) + Environment.NewLine;
            request_xml = request_xml + evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(758) + Environment.NewLine;

            // The result is null whenever the post fails. The form then says so and stays open with
            // the review, so that it can be sent again.
            string result = postXMLData(url, request_xml);
            if (result == null)
            {
                MessageBox.Show(Constants.SendFailed, ProductInfo.pd_title);
                return;
            }
            // On success the raw reply body becomes the message text, and then the dialog closes.
            MessageBox.Show(result);
            this.Close();
        }
        public string postXMLData(string destinationUrl, string requestXml)
        {
            // Any exception, from creating the request through reading the reply, ends in null. A
            // reply status other than 200 OK also ends in null. The caller therefore sees either
            // the body text or null.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(destinationUrl);
                // UTF-8 keeps characters outside ASCII. ContentLength is taken from this byte
                // array, not from the string length.
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(requestXml);
                request.ContentType = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(952);
                // Must be set before GetRequestStream is called, because HttpWebRequest does not
                // accept header changes once the request has started.
                request.ContentLength = bytes.Length;
                request.Method = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1008);
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(bytes, 0, bytes.Length);
                // The stream is closed before GetResponse so the body is complete when the reply
                // is awaited.
                requestStream.Close();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch { }
            return null;
        }
        /// <summary>
        /// Each experience handler runs on CheckedChanged, which fires when a button is unchecked
        /// as well as when it is checked. None of the handlers tests Checked, so experience holds
        /// the value from whichever handler ran last.
        /// </summary>
        private void yes_chk(object sender, EventArgs e)
        {
            experience = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1020);
        }
        private void no_chk(object sender, EventArgs e)
        {
            experience = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1044);
        }
        private void same_chk(object sender, EventArgs e)
        {
            experience = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1104);
        }
        private void ReviewForm_Load(object sender, EventArgs e)
        {
            // Yes_rb is set to checked in InitializeComponent before its CheckedChanged handler is
            // attached, so yes_chk does not run for that first state. Load assigns the same value
            // instead.
            experience = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1020);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// components is disposed only on the Dispose() path, not when this is called from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates all sixteen controls, places them and wires their handlers. The order of
        /// Controls.Add sets stacking: Title_lbl is added first, so it sits in front of Header_pb,
        /// which it overlaps at (94, 27). Header_pb's AutoSize mode resizes it to its image,
        /// overriding the 587 by 52 size. Comm_tb sets no Font, so it takes the form's default
        /// font. The tab order runs through the text boxes (6, 7, 8, then 10), then Send (11) and
        /// Close (12).
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReviewForm));
            this.Header_pb = new PictureBox();
            this.Name_lbl = new Label();
            this.Em_lbl = new Label();
            this.Comp_lbl = new Label();
            this.Question_lbl = new Label();
            this.Comm_lbl = new Label();
            this.Name_tb = new TextBox();
            this.Em_tb = new TextBox();
            this.Comp_tb = new TextBox();
            this.Comm_tb = new TextBox();
            this.Send_btn = new Button();
            this.Close_btn = new Button();
            this.Yes_rb = new RadioButton();
            this.No_rb = new RadioButton();
            this.Same_rb = new RadioButton();
            this.Title_lbl = new Label();
            ((ISupportInitialize)(this.Header_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // Header_pb
            // 
            this.Header_pb.Image = ((Image)(resources.GetObject(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1128))));
            this.Header_pb.Location = new Point(0, 0);
            this.Header_pb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1166);
            this.Header_pb.Size = new Size(587, 52);
            this.Header_pb.SizeMode = PictureBoxSizeMode.AutoSize;
            this.Header_pb.TabIndex = 0;
            this.Header_pb.TabStop = false;
            // 
            // Name_lbl
            // 
            this.Name_lbl.AutoSize = true;
            this.Name_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Name_lbl.Location = new Point(39, 78);
            this.Name_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1236);
            this.Name_lbl.Size = new Size(53, 17);
            this.Name_lbl.TabIndex = 1;
            this.Name_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1252);
            this.Name_lbl.UseWaitCursor = true;
            // 
            // Em_lbl
            // 
            this.Em_lbl.AutoSize = true;
            this.Em_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Em_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Em_lbl.Location = new Point(39, 114);
            this.Em_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1268);
            this.Em_lbl.Size = new Size(67, 17);
            this.Em_lbl.TabIndex = 2;
            this.Em_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1284);
            this.Em_lbl.UseWaitCursor = true;
            // 
            // Comp_lbl
            // 
            this.Comp_lbl.AutoSize = true;
            this.Comp_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Comp_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Comp_lbl.Location = new Point(39, 152);
            this.Comp_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1308);
            this.Comp_lbl.Size = new Size(69, 17);
            this.Comp_lbl.TabIndex = 3;
            this.Comp_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1324);
            this.Comp_lbl.UseWaitCursor = true;
            // 
            // Question_lbl
            // 
            this.Question_lbl.AutoSize = true;
            this.Question_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Question_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Question_lbl.Location = new Point(179, 182);
            this.Question_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1348);
            this.Question_lbl.Size = new Size(285, 17);
            this.Question_lbl.TabIndex = 4;
            this.Question_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1364);
            this.Question_lbl.UseWaitCursor = true;
            // 
            // Comm_lbl
            // 
            this.Comm_lbl.AutoSize = true;
            this.Comm_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Comm_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Comm_lbl.Location = new Point(45, 274);
            this.Comm_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1452);
            this.Comm_lbl.Size = new Size(223, 17);
            this.Comm_lbl.TabIndex = 5;
            this.Comm_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1468);
            this.Comm_lbl.UseWaitCursor = true;
            // 
            // Name_tb
            // 
            this.Name_tb.Cursor = Cursors.Arrow;
            this.Name_tb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name_tb.ForeColor = SystemColors.ControlDarkDark;
            this.Name_tb.Location = new Point(140, 75);
            this.Name_tb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1536);
            this.Name_tb.Size = new Size(434, 23);
            this.Name_tb.TabIndex = 6;
            // 
            // Em_tb
            // 
            this.Em_tb.Cursor = Cursors.Arrow;
            this.Em_tb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Em_tb.ForeColor = SystemColors.ControlDarkDark;
            this.Em_tb.Location = new Point(140, 111);
            this.Em_tb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1556);
            this.Em_tb.Size = new Size(434, 23);
            this.Em_tb.TabIndex = 7;
            // 
            // Comp_tb
            // 
            this.Comp_tb.Cursor = Cursors.Arrow;
            this.Comp_tb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Comp_tb.ForeColor = SystemColors.ControlDarkDark;
            this.Comp_tb.Location = new Point(140, 149);
            this.Comp_tb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1578);
            this.Comp_tb.Size = new Size(434, 23);
            this.Comp_tb.TabIndex = 8;
            // 
            // Comm_tb
            // 
            this.Comm_tb.Cursor = Cursors.Arrow;
            this.Comm_tb.Location = new Point(45, 304);
            this.Comm_tb.Multiline = true;
            this.Comm_tb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1604);
            this.Comm_tb.Size = new Size(528, 151);
            this.Comm_tb.TabIndex = 10;
            // 
            // Send_btn
            // 
            this.Send_btn.BackColor = Color.FromArgb(75, 181, 73);
            this.Send_btn.FlatStyle = FlatStyle.Flat;
            this.Send_btn.ForeColor = Color.White;
            this.Send_btn.Location = new Point(351, 461);
            this.Send_btn.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1632);
            this.Send_btn.Size = new Size(120, 31);
            this.Send_btn.TabIndex = 11;
            this.Send_btn.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1650);
            this.Send_btn.UseVisualStyleBackColor = false;
            this.Send_btn.Click += new EventHandler(this.Send_Butt);
            // 
            // Close_btn
            // 
            this.Close_btn.BackColor = Color.FromArgb(107, 92, 115);
            this.Close_btn.FlatStyle = FlatStyle.Flat;
            this.Close_btn.ForeColor = Color.White;
            this.Close_btn.Location = new Point(483, 461);
            this.Close_btn.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1680);
            this.Close_btn.Size = new Size(90, 31);
            this.Close_btn.TabIndex = 12;
            this.Close_btn.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1698);
            this.Close_btn.UseVisualStyleBackColor = false;
            this.Close_btn.UseWaitCursor = true;
            this.Close_btn.Click += new EventHandler(this.Close_Butt);
            // 
            // Yes_rb
            // 
            this.Yes_rb.AutoSize = true;
            this.Yes_rb.Checked = true;
            this.Yes_rb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Yes_rb.ForeColor = SystemColors.ControlDarkDark;
            this.Yes_rb.Location = new Point(72, 221);
            this.Yes_rb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1714);
            this.Yes_rb.Size = new Size(101, 21);
            this.Yes_rb.TabIndex = 13;
            this.Yes_rb.TabStop = true;
            this.Yes_rb.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1742);
            this.Yes_rb.UseVisualStyleBackColor = true;
            this.Yes_rb.UseWaitCursor = true;
            this.Yes_rb.CheckedChanged += new EventHandler(this.yes_chk);
            // 
            // No_rb
            // 
            this.No_rb.AutoSize = true;
            this.No_rb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.No_rb.ForeColor = SystemColors.ControlDarkDark;
            this.No_rb.Location = new Point(207, 221);
            this.No_rb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1768);
            this.No_rb.Size = new Size(198, 21);
            this.No_rb.TabIndex = 14;
            this.No_rb.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1044);
            this.No_rb.UseVisualStyleBackColor = true;
            this.No_rb.UseWaitCursor = true;
            this.No_rb.CheckedChanged += new EventHandler(this.no_chk);
            // 
            // Same_rb
            // 
            this.Same_rb.AutoSize = true;
            this.Same_rb.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Same_rb.ForeColor = SystemColors.ControlDarkDark;
            this.Same_rb.Location = new Point(442, 221);
            this.Same_rb.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1796);
            this.Same_rb.Size = new Size(99, 21);
            this.Same_rb.TabIndex = 15;
            this.Same_rb.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1104);
            this.Same_rb.UseVisualStyleBackColor = true;
            this.Same_rb.UseWaitCursor = true;
            this.Same_rb.CheckedChanged += new EventHandler(this.same_chk);
            // 
            // Title_lbl
            // 
            this.Title_lbl.AutoSize = true;
            this.Title_lbl.BackColor = Color.FromArgb(242, 242, 242);
            this.Title_lbl.Font = new Font(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1192), 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Title_lbl.ForeColor = SystemColors.ControlDarkDark;
            this.Title_lbl.Location = new Point(94, 27);
            this.Title_lbl.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1824);
            this.Title_lbl.Size = new Size(176, 17);
            this.Title_lbl.TabIndex = 48;
            this.Title_lbl.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1842);
            // 
            // ReviewForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(586, 515);
            this.Controls.Add(this.Title_lbl);
            this.Controls.Add(this.Same_rb);
            this.Controls.Add(this.No_rb);
            this.Controls.Add(this.Yes_rb);
            this.Controls.Add(this.Close_btn);
            this.Controls.Add(this.Send_btn);
            this.Controls.Add(this.Comm_tb);
            this.Controls.Add(this.Comp_tb);
            this.Controls.Add(this.Em_tb);
            this.Controls.Add(this.Name_tb);
            this.Controls.Add(this.Comm_lbl);
            this.Controls.Add(this.Question_lbl);
            this.Controls.Add(this.Comp_lbl);
            this.Controls.Add(this.Em_lbl);
            this.Controls.Add(this.Name_lbl);
            this.Controls.Add(this.Header_pb);
            this.Cursor = Cursors.Arrow;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject(evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1918))));
            this.MaximizeBox = false;
            this.Name = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1942);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = evlxnqqnpwnpexg.mailvGwQZqxNuDGq.decrypt(1966);
            this.Load += new EventHandler(this.ReviewForm_Load);
            ((ISupportInitialize)(this.Header_pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
