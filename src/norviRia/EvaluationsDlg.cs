/*
 * Shows an evaluation-version dialog that names the product in pd when it loads and offers four
 * buttons. Continue closes only the dialog, Close exits the whole application, Buy Now opens the
 * product's purchase URL, and Activate Now runs registration through _licenseLib. pd must be set
 * before the form is shown, because Load and Buy Now read it without a null check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace norviRia
{
	public class EvaluationsDlg : Form
	{
		private IContainer components = null;

		public vsoftware_comman_api.Lisense lc { get; set; }

		public Product pd { get; set; }

		public vsoftware_comman_api.LicenseLib _licenseLib { get; set; }

		private Label ChoiseProduct;

		private Button EvaNext;

		private Button EvaBuyNow;

		private Button EvaClose;

		private Panel panel1;

		private Label EvaWebSite;

		private Label EvaSale;

		private Label EvaSupport;

		private Button EvaActivate;

		private PictureBox pictureBox1;

		private Label label1;

		public EvaluationsDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Ends the whole application, not just this dialog as Continue does.
		/// </summary>
		private void EvaClose_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void EvaNext_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void EvaBuyNow_Click(object sender, EventArgs e)
		{
			// An empty buy URL makes the button do nothing.
			if (pd.pd_buyurl != "")
			{
				// Mono cannot start a URL by itself on Linux, so the desktop's opener is asked there.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					System.Diagnostics.Process.Start("xdg-open", pd.pd_buyurl);
				}
				else
				{
					System.Diagnostics.Process.Start(pd.pd_buyurl);
				}
			}
		}

		private void EvaluationsDlg_Load(object sender, EventArgs e)
		{
			ChoiseProduct.Text = pd.pd_title;
		}

		private string GetResourceValue(ResourceManager rm, string getdata)
		{
			// "NA" is returned only when GetString throws; a missing key makes GetString return
			// null instead.
			string result = "NA";
			try
			{
				result = rm.GetString(getdata);
			}
			catch
			{
			}
			return result;
		}

		private void EvaActivate_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog stays open when no license library is set, or when software_status is
				// still false after registration. Any exception from registration is swallowed.
				if (_licenseLib != null)
				{
					_licenseLib.RegisterSoftware();
					if (_licenseLib.software_status)
					{
						Close();
					}
				}
			}
			catch
			{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EvaluationsDlg));
			this.ChoiseProduct = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.EvaWebSite = new System.Windows.Forms.Label();
			this.EvaSale = new System.Windows.Forms.Label();
			this.EvaSupport = new System.Windows.Forms.Label();
			this.EvaClose = new System.Windows.Forms.Button();
			this.EvaBuyNow = new System.Windows.Forms.Button();
			this.EvaNext = new System.Windows.Forms.Button();
			this.EvaActivate = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			this.ChoiseProduct.AutoSize = true;
			this.ChoiseProduct.BackColor = System.Drawing.Color.Transparent;
			this.ChoiseProduct.Font = new System.Drawing.Font("Franklin Gothic Medium Cond", 9.75f);
			this.ChoiseProduct.Location = new System.Drawing.Point(13, 36);
			this.ChoiseProduct.Name = "ChoiseProduct";
			this.ChoiseProduct.Size = new System.Drawing.Size(48, 17);
			this.ChoiseProduct.TabIndex = 0;
			this.ChoiseProduct.Text = "----------";
			this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
			this.panel1.Location = new System.Drawing.Point(9, 61);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(434, 1);
			this.panel1.TabIndex = 11;
			this.EvaWebSite.AutoSize = true;
			this.EvaWebSite.BackColor = System.Drawing.Color.Transparent;
			this.EvaWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.EvaWebSite.ForeColor = System.Drawing.Color.FromArgb(107, 92, 115);
			this.EvaWebSite.Location = new System.Drawing.Point(14, 75);
			this.EvaWebSite.Name = "EvaWebSite";
			this.EvaWebSite.Size = new System.Drawing.Size(223, 17);
			this.EvaWebSite.TabIndex = 12;
			this.EvaWebSite.Text = "Website : http://www.mailtools.example";
			this.EvaSale.AutoSize = true;
			this.EvaSale.BackColor = System.Drawing.Color.Transparent;
			this.EvaSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.EvaSale.ForeColor = System.Drawing.Color.FromArgb(107, 92, 115);
			this.EvaSale.Location = new System.Drawing.Point(15, 104);
			this.EvaSale.Name = "EvaSale";
			this.EvaSale.Size = new System.Drawing.Size(241, 17);
			this.EvaSale.TabIndex = 19;
			this.EvaSale.Text = "Sales Support : sales@mailtools.example";
			this.EvaSupport.AutoSize = true;
			this.EvaSupport.BackColor = System.Drawing.Color.Transparent;
			this.EvaSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.EvaSupport.ForeColor = System.Drawing.Color.FromArgb(107, 92, 115);
			this.EvaSupport.Location = new System.Drawing.Point(14, 137);
			this.EvaSupport.Name = "EvaSupport";
			this.EvaSupport.Size = new System.Drawing.Size(282, 17);
			this.EvaSupport.TabIndex = 20;
			this.EvaSupport.Text = "Technical Support : support@mailtools.example";
			this.EvaClose.BackColor = System.Drawing.Color.FromArgb(107, 92, 115);
			this.EvaClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EvaClose.ForeColor = System.Drawing.Color.White;
			this.EvaClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.EvaClose.Location = new System.Drawing.Point(345, 177);
			this.EvaClose.Name = "EvaClose";
			this.EvaClose.Size = new System.Drawing.Size(85, 31);
			this.EvaClose.TabIndex = 6;
			this.EvaClose.Text = "Close";
			this.EvaClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EvaClose.UseVisualStyleBackColor = false;
			this.EvaClose.Click += new System.EventHandler(EvaClose_Click);
			this.EvaBuyNow.BackColor = System.Drawing.Color.FromArgb(107, 92, 115);
			this.EvaBuyNow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EvaBuyNow.ForeColor = System.Drawing.Color.White;
			this.EvaBuyNow.Location = new System.Drawing.Point(121, 176);
			this.EvaBuyNow.Name = "EvaBuyNow";
			this.EvaBuyNow.Size = new System.Drawing.Size(101, 32);
			this.EvaBuyNow.TabIndex = 5;
			this.EvaBuyNow.Text = "Buy Now";
			this.EvaBuyNow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EvaBuyNow.UseVisualStyleBackColor = false;
			this.EvaBuyNow.Click += new System.EventHandler(EvaBuyNow_Click);
			this.EvaNext.BackColor = System.Drawing.Color.FromArgb(75, 181, 73);
			this.EvaNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EvaNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.EvaNext.ForeColor = System.Drawing.Color.White;
			this.EvaNext.Location = new System.Drawing.Point(12, 175);
			this.EvaNext.Name = "EvaNext";
			this.EvaNext.Size = new System.Drawing.Size(104, 32);
			this.EvaNext.TabIndex = 4;
			this.EvaNext.Text = "Continue";
			this.EvaNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.EvaNext.UseVisualStyleBackColor = false;
			this.EvaNext.Click += new System.EventHandler(EvaNext_Click);
			this.EvaActivate.BackColor = System.Drawing.Color.FromArgb(75, 181, 73);
			this.EvaActivate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.EvaActivate.ForeColor = System.Drawing.Color.White;
			this.EvaActivate.Location = new System.Drawing.Point(227, 176);
			this.EvaActivate.Name = "EvaActivate";
			this.EvaActivate.Size = new System.Drawing.Size(113, 31);
			this.EvaActivate.TabIndex = 43;
			this.EvaActivate.Text = "Activate Now";
			this.EvaActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.EvaActivate.UseVisualStyleBackColor = false;
			this.EvaActivate.Click += new System.EventHandler(EvaActivate_Click);
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new System.Drawing.Point(270, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(182, 42);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 44;
			this.pictureBox1.TabStop = false;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 13);
			this.label1.TabIndex = 45;
			this.label1.Text = "Thanks For Choosing";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(456, 218);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.EvaActivate);
			this.Controls.Add(this.EvaSupport);
			this.Controls.Add(this.EvaSale);
			this.Controls.Add(this.EvaWebSite);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.EvaClose);
			this.Controls.Add(this.EvaBuyNow);
			this.Controls.Add(this.EvaNext);
			this.Controls.Add(this.ChoiseProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EvaluationsDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Evaluations Version";
			this.Load += new System.EventHandler(EvaluationsDlg_Load);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
