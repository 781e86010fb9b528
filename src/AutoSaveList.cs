/*
 * Shows backup files as rows of name and last-write time and lets the user reopen one through the
 * owning Main form. Opening removes that row, and the form closes itself once no rows are left.
 * Every close deletes the files in a temp folder under the local application data folder. Only the
 * constructor that takes file paths adds the two columns and the rows; the parameterless one
 * leaves the list without columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace XmlEditer
{
    public class AutoSaveList : CustomForm
    {
        private CustomButton BtnOpen;
        private CustomButton BtnClose;
        private System.ComponentModel.IContainer components;
        private ListView LstvFile;

        public AutoSaveList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds two 100-pixel columns, then adds one row per path in the order given. An empty
        /// array gives an empty list that stays open until closed by hand.
        /// </summary>
        public AutoSaveList(string[] files) : this()
        {
            ColumnHeader name = new ColumnHeader();
            ColumnHeader info = new ColumnHeader();

            name.Text = "Name";
            name.Width = 100;

            info.Text = "Info";
            info.Width = 100;

            ColumnHeader[] columnHeaders = new ColumnHeader[2] {
                name,info
            };

            this.LstvFile.Columns.AddRange(columnHeaders);

            foreach (string file in files)
            {
                FileInfo fi = new FileInfo(file);

                // The row's first cell is the name without extension, and BtnOpen_Click passes
                // that text to LoadBackup, so "C:\b\save1.xml" reaches it as "save1".
                string txtName = Path.GetFileNameWithoutExtension(file);
                string txtInfo = fi.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss");

                string[] txt = new string[2] { txtName, txtInfo };

                this.LstvFile.Items.Add(new ListViewItem(txt));
            }
            this.ChangeLanguage();
        }

        private void AutoSaveList_Load(object sender, EventArgs e)
        {

        }

        private void AutoSaveList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Deletes only files directly in this folder, not subfolders. It runs on every close,
            // including the automatic one after the last row is opened.
            DirectoryInfo di = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp"));

            foreach (FileInfo fi in di.GetFiles())
            {
                fi.Delete();
            }
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. Clicking with none selected does
            // nothing.
            if (this.LstvFile.SelectedItems.Count == 0)
            {
                return;
            }
            // Owner must be a Main form, because the cast that follows needs it.
            ListViewItem lvi = this.LstvFile.SelectedItems[0];
            ((Main)this.Owner).LoadBackup(lvi.Text);
            this.LstvFile.Items.Remove(lvi);
            if (this.LstvFile.Items.Count == 0)
            {
                this.Close();
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ChangeLanguage
        /// </summary>
        public override void ChangeLanguage()
        {
            // Refreshes the text of every nested control that implements ICustomControlLanguage.
            // Both buttons carry a TextKey for this.
            foreach (Control control in Common.GetAllControls(this))
            {
                if (control is ICustomControlLanguage)
                {
                    ((ICustomControlLanguage)control).SetLanguageData();
                }
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BtnOpen = new CustomButton();
            this.BtnClose = new CustomButton();
            this.LstvFile = new ListView();
            this.SuspendLayout();

            this.BtnOpen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnOpen.Format = null;
            this.BtnOpen.Location = new System.Drawing.Point(12, 426);
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(75, 23);
            this.BtnOpen.TabIndex = 0;
            this.BtnOpen.Text = "customButton1";
            this.BtnOpen.TextKey = "Lbl_Open";
            this.BtnOpen.UseVisualStyleBackColor = true;
            this.BtnOpen.Click += new EventHandler(this.BtnOpen_Click);

            this.BtnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnClose.Format = null;
            this.BtnClose.Location = new System.Drawing.Point(247, 426);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "customButton2";
            this.BtnClose.TextKey = "Lbl_Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);

            this.LstvFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.LstvFile.FullRowSelect = true;
            this.LstvFile.GridLines = true;
            this.LstvFile.LabelWrap = false;
            this.LstvFile.Location = new System.Drawing.Point(12, 12);
            this.LstvFile.MultiSelect = false;
            this.LstvFile.Name = "LstvFile";
            this.LstvFile.Size = new System.Drawing.Size(310, 408);
            this.LstvFile.TabIndex = 2;
            this.LstvFile.UseCompatibleStateImageBehavior = false;
            this.LstvFile.View = System.Windows.Forms.View.Details;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 461);
            this.Controls.Add(this.LstvFile);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnOpen);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(350, 500);
            this.Name = "AutoSaveList";
            this.Text = "AutoSaveList";
            this.FormClosing += new FormClosingEventHandler(this.AutoSaveList_FormClosing);
            this.Load += new EventHandler(this.AutoSaveList_Load);
            this.ResumeLayout(false);

        }
    }
}
