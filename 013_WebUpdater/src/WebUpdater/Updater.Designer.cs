namespace WebUpdater
{
    partial class Updater
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Updater));
            this.btnSubmit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lbnWeb = new System.Windows.Forms.LinkLabel();
            this.lbnEmail = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progImg = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lbnRelease = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progImg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(227, 86);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(86, 28);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Update";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(331, 86);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 28);
            this.button1.TabIndex = 19;
            this.button1.Text = "&Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbnWeb
            // 
            this.lbnWeb.AutoSize = true;
            this.lbnWeb.Location = new System.Drawing.Point(243, 184);
            this.lbnWeb.Name = "lbnWeb";
            this.lbnWeb.Size = new System.Drawing.Size(159, 13);
            this.lbnWeb.TabIndex = 18;
            this.lbnWeb.TabStop = true;
            this.lbnWeb.Text = "Website : www.vendor.example";
            this.lbnWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbnWeb_LinkClicked);
            // 
            // lbnEmail
            // 
            this.lbnEmail.AutoSize = true;
            this.lbnEmail.Location = new System.Drawing.Point(240, 167);
            this.lbnEmail.Name = "lbnEmail";
            this.lbnEmail.Size = new System.Drawing.Size(164, 13);
            this.lbnEmail.TabIndex = 17;
            this.lbnEmail.TabStop = true;
            this.lbnEmail.Text = "Email : support@vendor.example";
            this.lbnEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbnEmail_LinkClicked);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(251, 153);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "Contact : +00 00 00000000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(232, 220);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Example Vendor Ltd";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Powered By";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 114);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(199, 117);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(208, 40);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(228, 13);
            this.lblVer.TabIndex = 12;
            this.lblVer.Text = "Version 1.0.1";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAppName
            // 
            this.lblAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.Location = new System.Drawing.Point(208, 23);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(228, 15);
            this.lblAppName.TabIndex = 11;
            this.lblAppName.Text = "EasyPay.Web";
            this.lblAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 237);
            this.panel1.TabIndex = 10;
            // 
            // progImg
            // 
            this.progImg.Image = global::WebUpdater.Properties.Resources.progressbar_green;
            this.progImg.Location = new System.Drawing.Point(215, 118);
            this.progImg.Name = "progImg";
            this.progImg.Size = new System.Drawing.Size(214, 15);
            this.progImg.TabIndex = 20;
            this.progImg.TabStop = false;
            this.progImg.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lbnRelease
            // 
            this.lbnRelease.AutoSize = true;
            this.lbnRelease.Location = new System.Drawing.Point(271, 53);
            this.lbnRelease.Name = "lbnRelease";
            this.lbnRelease.Size = new System.Drawing.Size(103, 13);
            this.lbnRelease.TabIndex = 21;
            this.lbnRelease.TabStop = true;
            this.lbnRelease.Text = "View Release Notes";
            this.lbnRelease.Visible = false;
            this.lbnRelease.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbnRelease_LinkClicked);
            // 
            // Updater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 238);
            this.Controls.Add(this.lbnRelease);
            this.Controls.Add(this.progImg);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lbnWeb);
            this.Controls.Add(this.lbnEmail);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Updater";
            this.Text = "Evnolix";
            this.Load += new System.EventHandler(this.Updater_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Updater_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.LinkLabel lbnWeb;
        private System.Windows.Forms.LinkLabel lbnEmail;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox progImg;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.LinkLabel lbnRelease;
    }
}
