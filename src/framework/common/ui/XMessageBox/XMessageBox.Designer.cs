namespace com.mivenia.framework.common.ui.XMessageBox
{
    partial class XMessageBox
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
            if (disposing && (_picIcon.Image != null))
            {
                _picIcon.Image.Dispose();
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
            this._picIcon = new System.Windows.Forms.PictureBox();
            this._lblText = new System.Windows.Forms.Label();
            this._chkSuppress = new System.Windows.Forms.CheckBox();
            this._pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this._btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // _picIcon
            // 
            this._picIcon.Location = new System.Drawing.Point(12, 12);
            this._picIcon.Name = "_picIcon";
            this._picIcon.Size = new System.Drawing.Size(32, 32);
            this._picIcon.TabIndex = 0;
            this._picIcon.TabStop = false;
            // 
            // _lblText
            // 
            this._lblText.AutoSize = true;
            this._lblText.Location = new System.Drawing.Point(56, 12);
            this._lblText.MaximumSize = new System.Drawing.Size(480, 0);
            this._lblText.Name = "_lblText";
            this._lblText.Size = new System.Drawing.Size(0, 13);
            this._lblText.TabIndex = 1;
            // 
            // _chkSuppress
            // 
            this._chkSuppress.AutoSize = true;
            this._chkSuppress.Name = "_chkSuppress";
            this._chkSuppress.Size = new System.Drawing.Size(195, 17);
            this._chkSuppress.TabIndex = 2;
            this._chkSuppress.Text = "Diese Meldung nicht mehr anzeigen";
            this._chkSuppress.UseVisualStyleBackColor = true;
            // 
            // _pnlButtons
            // 
            this._pnlButtons.AutoSize = true;
            this._pnlButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._pnlButtons.Name = "_pnlButtons";
            this._pnlButtons.TabIndex = 3;
            // 
            // _btnHelp
            // 
            this._btnHelp.Name = "_btnHelp";
            this._btnHelp.Size = new System.Drawing.Size(75, 23);
            this._btnHelp.TabIndex = 4;
            this._btnHelp.Text = "Hilfe";
            this._btnHelp.UseVisualStyleBackColor = true;
            this._btnHelp.Click += new System.EventHandler(this.BtnHelpClick);
            // 
            // XMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this._btnHelp);
            this.Controls.Add(this._pnlButtons);
            this.Controls.Add(this._chkSuppress);
            this.Controls.Add(this._lblText);
            this.Controls.Add(this._picIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XMessageBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this._picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox _picIcon;
        private System.Windows.Forms.Label _lblText;
        private System.Windows.Forms.CheckBox _chkSuppress;
        private System.Windows.Forms.FlowLayoutPanel _pnlButtons;
        private System.Windows.Forms.Button _btnHelp;
    }
}
