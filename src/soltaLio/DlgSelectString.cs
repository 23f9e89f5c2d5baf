/*
 * A modal dialog that lets the user check one or several strings from a sorted list. The static
 * SelectSingleString and SelectMultipleStrings build the form, show it modally and, on OK, copy
 * the checked entries into their out parameter. On Load a BackgroundWorker fills the list: its
 * DoWork handler hides the list behind a wait label and adds each value through Invoke, and its
 * completion handler shows the list again and reports any error. The select button is enabled only
 * while at least one entry is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.ui.XMessageBox;

namespace com.mivenia.soltaLio
{
    public class DlgSelectString : Form
    {
        /// <summary>
        /// Enumerated inside WorkerThreadWork, so any lazy sequence passed in is evaluated on the
        /// worker thread, not the UI thread.
        /// </summary>
        private readonly IEnumerable<string> _values;
        private readonly bool _singleSelection;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DlgSelectString));
        private System.ComponentModel.IContainer components;
        private CheckedListBox _lst;
        private Button _btnSelect;
        private Button _btnCancel;
        private Label _lblPleaseWait;
        private Button _btnCheckNone;
        private Button _btnCheckAll;
        /// <summary>
        /// Created with the form; its handlers are attached in OnLoad, not here.
        /// </summary>
        private readonly BackgroundWorker _workerThread = new BackgroundWorker();

        /// <summary>
        /// In single mode CheckOnClick is off, so a click only changes the selection and
        /// LstSelectedIndexChanged sets the check. Sorted makes the list order independent of the
        /// order of values.
        /// </summary>
        protected DlgSelectString(string caption, IEnumerable<string> values, bool singleSelection)
        {
            using (LogManager.GetTracer(Logger))
            {
                InitializeComponent();
                Text = caption;
                Load += OnLoad;
                _values = values;
                _singleSelection = singleSelection;
                _lst.CheckOnClick = !_singleSelection;
                _lst.Sorted = true;
            }
        }

        /// <summary>
        /// Shows the list even when loading failed, so entries added before the exception stay
        /// selectable.
        /// </summary>
        private void WorkerThreadCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _lblPleaseWait.Visible = false;
                _lst.Visible = true;
                if (e.Error != null)
                {
                    XMessageBox.Show("Die Auswahl konnte nicht vollständig geladen werden:" + Environment.NewLine + e.Error.Message,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// This is the major method, where the heavy lifting are 
        /// made! Never, never (!!!) Run heavy lifting methods in the main (UI-)Thread
        /// </summary>
        private void WorkerThreadWork(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Invoke blocks until the UI thread has run the delegate, so the wait label is
                // visible before any items are added.
                _lst.Invoke(new MethodInvoker(() =>
                {
                    _lblPleaseWait.Visible = true;
                    _lst.Visible = false;
                }));
                // Duplicates are skipped: values "b", "a", "b" give two entries, shown as "a", "b"
                // because the list is sorted. Each Add is a separate synchronous Invoke.
                foreach (var item in _values)
                {
                    if (!_lst.Items.Contains(item))
                    {
                        _lst.Invoke(new MethodInvoker(() => _lst.Items.Add(item)));
                    }
                }
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                _btnCheckAll.Visible = !_singleSelection;
                _btnCheckNone.Visible = !_singleSelection;
                this._workerThread.WorkerSupportsCancellation = true;
                this._workerThread.WorkerReportsProgress = false;
                // Removing before adding keeps exactly one subscription should Load run more than
                // once.
                _workerThread.RunWorkerCompleted -= WorkerThreadCompleted;
                _workerThread.RunWorkerCompleted += WorkerThreadCompleted;

                _workerThread.DoWork -= WorkerThreadWork;
                _workerThread.DoWork += WorkerThreadWork;

                // Returns at once, so the dialog appears while the list is still being filled.
                _workerThread.RunWorkerAsync();
            }
        }

        public IEnumerable<string> SelectedItems
        {
            get
            {
                // Lazy: the checked items are read only when the caller enumerates, which must
                // happen before the form is disposed.
                foreach (object item in _lst.CheckedItems)
                {
                    yield return item.ToString();
                }
            }
        }
        public string SelectedItem
        {
            get
            {
                // Empty string when nothing is checked; otherwise the first checked entry in list
                // order.
                string result = string.Empty;
                if (_lst.CheckedItems.Count != 0)
                {
                    result = _lst.CheckedItems[0].ToString();
                }
                return result;
            }
        }
        /// <summary>
        /// Sealed so the assignment to Text in the constructor cannot dispatch to an override in a
        /// subclass.
        /// </summary>
        public sealed override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        public static bool SelectSingleString(string caption, IEnumerable<string> values, out string selection)
        {
            using (LogManager.GetTracer(Logger))
            {

                // Stays empty when the dialog is cancelled or closed with the window's close box,
                // since ShowDialog then does not return OK.
                selection = string.Empty;
                using (var dlgSelect = new DlgSelectString(caption, values, true))
                {
                    if (dlgSelect.ShowDialog() == DialogResult.OK)
                    {
                        selection = dlgSelect.SelectedItem;
                        return true;
                    }
                }
                return false;
            }
        }
        public static bool SelectMultipleStrings(string caption, IEnumerable<string> values, out List<string> selection)
        {

            using (LogManager.GetTracer(Logger))
            {
                selection = new List<string>();
                using (var dlgSelect = new DlgSelectString(caption, values, false))
                {
                    if (dlgSelect.ShowDialog() == DialogResult.OK)
                    {
                        // Copied inside the using block because SelectedItems reads the list
                        // lazily and the form is disposed on leaving it.
                        foreach (string item in dlgSelect.SelectedItems)
                        {
                            selection.Add(item);
                        }
                        return true;
                    }
                }
                return false;
            }
        }
        void BtnCancelClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        void BtnSelectClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// In single mode the checks are cleared and set again from the current selection; in multi
        /// mode only the select button is updated.
        /// </summary>
        void LstSelectedIndexChanged(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                if (_singleSelection)
                {
                    CheckedListboxHelper.CheckNone(_lst);
                    CheckedListboxHelper.CheckSelected(_lst);
                }
                EnableSelect();
            }
        }
        private void EnableSelect()
        {
            using (LogManager.GetTracer(Logger))
            {
                // Example: with three entries of which one is checked the count is 1 and the
                // button is enabled; unchecking it gives 0 and disables it.
                _btnSelect.Enabled = _lst.CheckedItems.Count > 0;
            }
        }

        private void BtnCheckAllClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckAll(_lst);
                EnableSelect();
            }
        }

        private void BtnCheckNoneClick(object sender, EventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                CheckedListboxHelper.CheckNone(_lst);
                EnableSelect();
            }
        }
        /// <summary>
        /// components may be null because InitializeComponent never assigns it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(com.mivenia.soltaLio.DlgSelectString));
            this._lst = new System.Windows.Forms.CheckedListBox();
            this._btnSelect = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblPleaseWait = new System.Windows.Forms.Label();
            this._btnCheckNone = new System.Windows.Forms.Button();
            this._btnCheckAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lst
            // 
            this._lst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._lst.FormattingEnabled = true;
            this._lst.Location = new System.Drawing.Point(12, 12);
            this._lst.Name = "_lst";
            this._lst.Size = new System.Drawing.Size(322, 150);
            this._lst.TabIndex = 0;
            this._lst.SelectedIndexChanged += new System.EventHandler(this.LstSelectedIndexChanged);
            // 
            // _btnSelect
            // 
            this._btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSelect.Enabled = false;
            this._btnSelect.Location = new System.Drawing.Point(225, 176);
            this._btnSelect.Name = "_btnSelect";
            this._btnSelect.Size = new System.Drawing.Size(109, 23);
            this._btnSelect.TabIndex = 1;
            this._btnSelect.Text = "Auswählen";
            this._btnSelect.UseVisualStyleBackColor = true;
            this._btnSelect.Click += new System.EventHandler(this.BtnSelectClick);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Location = new System.Drawing.Point(110, 176);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(109, 23);
            this._btnCancel.TabIndex = 2;
            this._btnCancel.Text = "Abbrechen";
            this._btnCancel.UseVisualStyleBackColor = true;
            this._btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // _lblPleaseWait
            // 
            this._lblPleaseWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._lblPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblPleaseWait.Location = new System.Drawing.Point(12, 64);
            this._lblPleaseWait.Name = "_lblPleaseWait";
            this._lblPleaseWait.Size = new System.Drawing.Size(322, 60);
            this._lblPleaseWait.TabIndex = 3;
            this._lblPleaseWait.Text = "Bitte warten...";
            this._lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _btnCheckNone
            // 
            this._btnCheckNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnCheckNone.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckNone.FlatAppearance.BorderSize = 0;
            this._btnCheckNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckNone.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckNone;
            this._btnCheckNone.Location = new System.Drawing.Point(38, 174);
            this._btnCheckNone.Name = "_btnCheckNone";
            this._btnCheckNone.Size = new System.Drawing.Size(20, 20);
            this._btnCheckNone.TabIndex = 13;
            this._btnCheckNone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckNone.UseVisualStyleBackColor = true;
            this._btnCheckNone.Click += new System.EventHandler(this.BtnCheckNoneClick);
            // 
            // _btnCheckAll
            // 
            this._btnCheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btnCheckAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this._btnCheckAll.FlatAppearance.BorderSize = 0;
            this._btnCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnCheckAll.Image = global::com.mivenia.soltaLio.Properties.Resources.CheckAll;
            this._btnCheckAll.Location = new System.Drawing.Point(12, 174);
            this._btnCheckAll.Name = "_btnCheckAll";
            this._btnCheckAll.Size = new System.Drawing.Size(20, 20);
            this._btnCheckAll.TabIndex = 12;
            this._btnCheckAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this._btnCheckAll.UseVisualStyleBackColor = true;
            this._btnCheckAll.Click += new System.EventHandler(this.BtnCheckAllClick);
            // 
            // DlgSelectString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 206);
            this.Controls.Add(this._btnCheckNone);
            this.Controls.Add(this._btnCheckAll);
            this.Controls.Add(this._lblPleaseWait);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnSelect);
            this.Controls.Add(this._lst);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(362, 244);
            this.Name = "DlgSelectString";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auswählen";
            this.ResumeLayout(false);

        }
    }
}
