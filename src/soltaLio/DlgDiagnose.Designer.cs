namespace com.mivenia.soltaLio
{
    partial class DlgDiagnose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDiagnose));
            this._txtDiagnose = new System.Windows.Forms.TextBox();
            this._btnSend = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _txtDiagnose
            // 
            this._txtDiagnose.AcceptsReturn = true;
            this._txtDiagnose.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._txtDiagnose.Location = new System.Drawing.Point(12, 12);
            this._txtDiagnose.Multiline = true;
            this._txtDiagnose.Name = "_txtDiagnose";
            this._txtDiagnose.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtDiagnose.Size = new System.Drawing.Size(560, 308);
            this._txtDiagnose.TabIndex = 0;
            this._txtDiagnose.WordWrap = false;
            // 
            // _btnSend
            // 
            this._btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSend.Location = new System.Drawing.Point(344, 330);
            this._btnSend.Name = "_btnSend";
            this._btnSend.Size = new System.Drawing.Size(110, 23);
            this._btnSend.TabIndex = 1;
            this._btnSend.Text = "Senden";
            this._btnSend.UseVisualStyleBackColor = true;
            this._btnSend.Click += new System.EventHandler(this.BtnSendClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Location = new System.Drawing.Point(462, 330);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(110, 23);
            this._btnClose.TabIndex = 2;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // DlgDiagnose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(584, 365);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnSend);
            this.Controls.Add(this._txtDiagnose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "DlgDiagnose";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "mivenia Diagnose";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _txtDiagnose;
        private System.Windows.Forms.Button _btnSend;
        private System.Windows.Forms.Button _btnClose;
    }
}
