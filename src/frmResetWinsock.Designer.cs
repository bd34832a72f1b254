namespace Smooth_Stepper_Config_App
{
    partial class frmResetWinsock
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
            this.btnResetWinsock = new System.Windows.Forms.Button();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblRestart = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnResetWinsock
            // 
            this.btnResetWinsock.Location = new System.Drawing.Point(12, 12);
            this.btnResetWinsock.Name = "btnResetWinsock";
            this.btnResetWinsock.Size = new System.Drawing.Size(180, 23);
            this.btnResetWinsock.TabIndex = 0;
            this.btnResetWinsock.Text = "Reset Winsock";
            this.btnResetWinsock.UseVisualStyleBackColor = true;
            this.btnResetWinsock.Click += new System.EventHandler(this.btnResetWinsock_Click);
            // 
            // txtAnswer
            // 
            this.txtAnswer.Location = new System.Drawing.Point(12, 41);
            this.txtAnswer.Multiline = true;
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.ReadOnly = true;
            this.txtAnswer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAnswer.Size = new System.Drawing.Size(360, 120);
            this.txtAnswer.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(297, 167);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblRestart
            // 
            this.lblRestart.AutoSize = true;
            this.lblRestart.Location = new System.Drawing.Point(198, 17);
            this.lblRestart.Name = "lblRestart";
            this.lblRestart.Size = new System.Drawing.Size(205, 13);
            this.lblRestart.TabIndex = 3;
            this.lblRestart.Text = "Windows must be restarted after a reset.";
            // 
            // frmResetWinsock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 202);
            this.Controls.Add(this.lblRestart);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtAnswer);
            this.Controls.Add(this.btnResetWinsock);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmResetWinsock";
            this.Text = "Winsock Options";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnResetWinsock;
        private System.Windows.Forms.TextBox txtAnswer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblRestart;
    }
}
