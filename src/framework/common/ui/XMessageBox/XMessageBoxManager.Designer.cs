namespace com.mivenia.framework.common.ui.XMessageBox
{
    partial class XMessageBoxManager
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
            this._lblInfo = new System.Windows.Forms.Label();
            this._lstMessages = new System.Windows.Forms.CheckedListBox();
            this._btnShowAgain = new System.Windows.Forms.Button();
            this._btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblInfo
            // 
            this._lblInfo.AutoSize = true;
            this._lblInfo.Location = new System.Drawing.Point(12, 9);
            this._lblInfo.Name = "_lblInfo";
            this._lblInfo.Size = new System.Drawing.Size(306, 13);
            this._lblInfo.TabIndex = 0;
            this._lblInfo.Text = "Ausgeblendete Meldungen (ausgewählte werden wieder angezeigt):";
            // 
            // _lstMessages
            // 
            this._lstMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lstMessages.CheckOnClick = true;
            this._lstMessages.FormattingEnabled = true;
            this._lstMessages.HorizontalScrollbar = true;
            this._lstMessages.Location = new System.Drawing.Point(12, 28);
            this._lstMessages.Name = "_lstMessages";
            this._lstMessages.Size = new System.Drawing.Size(460, 184);
            this._lstMessages.TabIndex = 1;
            // 
            // _btnShowAgain
            // 
            this._btnShowAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnShowAgain.Location = new System.Drawing.Point(256, 222);
            this._btnShowAgain.Name = "_btnShowAgain";
            this._btnShowAgain.Size = new System.Drawing.Size(105, 23);
            this._btnShowAgain.TabIndex = 2;
            this._btnShowAgain.Text = "Wieder anzeigen";
            this._btnShowAgain.UseVisualStyleBackColor = true;
            this._btnShowAgain.Click += new System.EventHandler(this.BtnShowAgainClick);
            // 
            // _btnClose
            // 
            this._btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnClose.Location = new System.Drawing.Point(367, 222);
            this._btnClose.Name = "_btnClose";
            this._btnClose.Size = new System.Drawing.Size(105, 23);
            this._btnClose.TabIndex = 3;
            this._btnClose.Text = "Schließen";
            this._btnClose.UseVisualStyleBackColor = true;
            this._btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // XMessageBoxManager
            // 
            this.AcceptButton = this._btnShowAgain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnClose;
            this.ClientSize = new System.Drawing.Size(484, 257);
            this.Controls.Add(this._btnClose);
            this.Controls.Add(this._btnShowAgain);
            this.Controls.Add(this._lstMessages);
            this.Controls.Add(this._lblInfo);
            this.MinimizeBox = false;
            this.Name = "XMessageBoxManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ausgeblendete Meldungen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _lblInfo;
        private System.Windows.Forms.CheckedListBox _lstMessages;
        private System.Windows.Forms.Button _btnShowAgain;
        private System.Windows.Forms.Button _btnClose;
    }
}
