namespace Smooth_Stepper_Config_App
{
    partial class frmPing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPing));
            this.btnPing = new System.Windows.Forms.Button();
            this.checkBoxPingURL = new System.Windows.Forms.CheckBox();
            this.checkBoxPingLoopback = new System.Windows.Forms.CheckBox();
            this.checkBoxPingIP = new System.Windows.Forms.CheckBox();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtLoopback = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxContinousPing = new System.Windows.Forms.CheckBox();
            this.checkBoxPingAdapterItself = new System.Windows.Forms.CheckBox();
            this.txtAdapterItself = new System.Windows.Forms.TextBox();
            this.txtDefaultIpESS = new System.Windows.Forms.TextBox();
            this.checkPingEssIp = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPing
            // 
            this.btnPing.Location = new System.Drawing.Point(56, 187);
            this.btnPing.Name = "btnPing";
            this.btnPing.Size = new System.Drawing.Size(137, 23);
            this.btnPing.TabIndex = 0;
            this.btnPing.Text = "Start Pinging";
            this.btnPing.UseVisualStyleBackColor = true;
            this.btnPing.Click += new System.EventHandler(this.btnPing_Click);
            // 
            // checkBoxPingURL
            // 
            this.checkBoxPingURL.AutoSize = true;
            this.checkBoxPingURL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPingURL.Location = new System.Drawing.Point(100, 140);
            this.checkBoxPingURL.Name = "checkBoxPingURL";
            this.checkBoxPingURL.Size = new System.Drawing.Size(81, 17);
            this.checkBoxPingURL.TabIndex = 1;
            this.checkBoxPingURL.Text = "Ping a URL";
            this.checkBoxPingURL.UseVisualStyleBackColor = true;
            this.checkBoxPingURL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxPingURL_CheckedChanged);
            // 
            // checkBoxPingLoopback
            // 
            this.checkBoxPingLoopback.AutoSize = true;
            this.checkBoxPingLoopback.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPingLoopback.Location = new System.Drawing.Point(24, 72);
            this.checkBoxPingLoopback.Name = "checkBoxPingLoopback";
            this.checkBoxPingLoopback.Size = new System.Drawing.Size(157, 17);
            this.checkBoxPingLoopback.TabIndex = 2;
            this.checkBoxPingLoopback.Text = "Ping the Loopback Address";
            this.checkBoxPingLoopback.UseVisualStyleBackColor = true;
            this.checkBoxPingLoopback.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxPingLoopback_CheckedChanged);
            // 
            // checkBoxPingIP
            // 
            this.checkBoxPingIP.AutoSize = true;
            this.checkBoxPingIP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPingIP.Location = new System.Drawing.Point(65, 118);
            this.checkBoxPingIP.Name = "checkBoxPingIP";
            this.checkBoxPingIP.Size = new System.Drawing.Size(116, 17);
            this.checkBoxPingIP.TabIndex = 3;
            this.checkBoxPingIP.Text = "Ping an IP Address";
            this.checkBoxPingIP.UseVisualStyleBackColor = true;
            this.checkBoxPingIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxPingIP_CheckedChanged);
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(199, 138);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(174, 20);
            this.txtURL.TabIndex = 4;
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(199, 115);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(174, 20);
            this.txtIP.TabIndex = 5;
            // 
            // txtLoopback
            // 
            this.txtLoopback.Location = new System.Drawing.Point(199, 69);
            this.txtLoopback.Name = "txtLoopback";
            this.txtLoopback.Size = new System.Drawing.Size(174, 20);
            this.txtLoopback.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(273, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(112, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "Save Settings";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBoxContinousPing
            // 
            this.checkBoxContinousPing.AutoSize = true;
            this.checkBoxContinousPing.Location = new System.Drawing.Point(211, 191);
            this.checkBoxContinousPing.Name = "checkBoxContinousPing";
            this.checkBoxContinousPing.Size = new System.Drawing.Size(103, 17);
            this.checkBoxContinousPing.TabIndex = 9;
            this.checkBoxContinousPing.Text = "Continuous Ping";
            this.checkBoxContinousPing.UseVisualStyleBackColor = true;
            // 
            // checkBoxPingAdapterItself
            // 
            this.checkBoxPingAdapterItself.AutoSize = true;
            this.checkBoxPingAdapterItself.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxPingAdapterItself.Location = new System.Drawing.Point(8, 49);
            this.checkBoxPingAdapterItself.Name = "checkBoxPingAdapterItself";
            this.checkBoxPingAdapterItself.Size = new System.Drawing.Size(173, 17);
            this.checkBoxPingAdapterItself.TabIndex = 10;
            this.checkBoxPingAdapterItself.Text = "Ping the Network Adapter Itself";
            this.checkBoxPingAdapterItself.UseVisualStyleBackColor = true;
            this.checkBoxPingAdapterItself.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBoxPingAdapterItself_CheckedChanged);
            // 
            // txtAdapterItself
            // 
            this.txtAdapterItself.Location = new System.Drawing.Point(199, 46);
            this.txtAdapterItself.Name = "txtAdapterItself";
            this.txtAdapterItself.ReadOnly = true;
            this.txtAdapterItself.Size = new System.Drawing.Size(174, 20);
            this.txtAdapterItself.TabIndex = 0;
            // 
            // txtDefaultIpESS
            // 
            this.txtDefaultIpESS.Location = new System.Drawing.Point(199, 92);
            this.txtDefaultIpESS.Name = "txtDefaultIpESS";
            this.txtDefaultIpESS.ReadOnly = true;
            this.txtDefaultIpESS.Size = new System.Drawing.Size(174, 20);
            this.txtDefaultIpESS.TabIndex = 12;
            this.txtDefaultIpESS.Text = "10.9.9.9";
            // 
            // checkPingEssIp
            // 
            this.checkPingEssIp.AutoSize = true;
            this.checkPingEssIp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkPingEssIp.Location = new System.Drawing.Point(14, 95);
            this.checkPingEssIp.Name = "checkPingEssIp";
            this.checkPingEssIp.Size = new System.Drawing.Size(167, 17);
            this.checkPingEssIp.TabIndex = 11;
            this.checkPingEssIp.Text = "Ping the Default ESS Address";
            this.checkPingEssIp.UseVisualStyleBackColor = true;
            this.checkPingEssIp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkPingEssIp_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDefaultIpESS);
            this.groupBox1.Controls.Add(this.checkPingEssIp);
            this.groupBox1.Controls.Add(this.checkBoxPingAdapterItself);
            this.groupBox1.Controls.Add(this.checkBoxPingIP);
            this.groupBox1.Controls.Add(this.txtAdapterItself);
            this.groupBox1.Controls.Add(this.checkBoxPingLoopback);
            this.groupBox1.Controls.Add(this.txtLoopback);
            this.groupBox1.Controls.Add(this.checkBoxPingURL);
            this.groupBox1.Controls.Add(this.txtURL);
            this.groupBox1.Controls.Add(this.txtIP);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(379, 169);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Choose a ping type,";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "and change its settings:";
            // 
            // frmPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 251);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxContinousPing);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPing);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPing";
            this.Text = "frmPing";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPing;
        private System.Windows.Forms.CheckBox checkBoxPingURL;
        private System.Windows.Forms.CheckBox checkBoxPingLoopback;
        private System.Windows.Forms.CheckBox checkBoxPingIP;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtLoopback;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkBoxContinousPing;
        private System.Windows.Forms.CheckBox checkBoxPingAdapterItself;
        private System.Windows.Forms.TextBox txtAdapterItself;
        private System.Windows.Forms.TextBox txtDefaultIpESS;
        private System.Windows.Forms.CheckBox checkPingEssIp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
