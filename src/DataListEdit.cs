/*
 * Modal editor for a separator-delimited value. The editor splits the value into one grid row per
 * part, offers a key list as combo choices, and joins the rows back into a string. Done returns
 * the edited table and Cancel returns the table as it was first loaded. Both drop empty entries.
 * The result travels through the static ReturnString, which the constructor sets first, so a close
 * without either button still returns the starting value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// DataListEdit
    /// </summary>
    public class DataListEdit : Form
    {
        /// <summary>
        /// ShowListEditor
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="sepa">Separator</param>
        /// <param name="list">DataKeyList</param>
        /// <returns>value</returns>
        public static string ShowListEditor(string value, char sepa, List<string> list)
        {
            // Modal call; the result comes from a static field, set to the starting value when the
            // dialog is made, so it is not safe for overlapping dialogs.
            DataListEdit edit = new DataListEdit(value, sepa, list);
            // ShowDialog blocks until a button handler calls Close and has set ReturnString.
            edit.ShowDialog();
            return ReturnString;
        }

        /// <summary>
        /// Shared by every instance; each constructor and button click overwrites it.
        /// </summary>
        private static string ReturnString = "";

        /// <summary>
        /// ItemData Separator
        /// </summary>
        private char Separate;

        private DataTable DtValue;
        private DataTable DtBackup;

        private System.ComponentModel.IContainer components;
        private DataGridView DgvValue;
        private Button BtnCancel;
        private Button BtnExit;
        private DataGridViewComboBoxColumn Value;
        private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;

        /// <summary>
        /// DataListEdit
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="sepa">Separator</param>
        /// <param name="list">DataKeyList</param>
        public DataListEdit(string value, char sepa, List<string> list)
        {
            this.InitializeComponent();
            // The separator must be set before the split below and before any GetString call.
            this.Separate = sepa;
            ((DataGridViewComboBoxColumn)this.DgvValue.Columns[0]).DataSource = list;
            // 表作成
            DtValue = new DataTable();
            DtValue.Columns.Add("Value");
            // Each part becomes a row, empty ones included: "a,b,,c" with ',' gives four rows, and
            // an empty value gives one empty row.
            string[] split = value.Split(new char[] { Separate });
            for (int i = 0; i < split.Length; i++)
            {
                DataRow dr = DtValue.NewRow();
                dr["Value"] = split[i];
                DtValue.Rows.Add(dr);
            }
            // The copy is taken before the grid is bound, so later grid edits change only DtValue
            // and Cancel can return the starting rows.
            DtBackup = DtValue.Copy();
            // The starting result is already joined by GetString, so "a,,b" comes back as "a,b"
            // even if nothing is edited.
            ReturnString = GetString(DtBackup);
            DgvValue.DataSource = DtValue;
            // Makes the single column fill the grid's client width.
            DgvValue.Columns[0].Width = DgvValue.ClientSize.Width;
        }
        
        #region [Event]
        /// <summary>
        /// Cancelボタン クリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            ReturnString = GetString(DtBackup);
            this.Close();
        }
        
        /// <summary>
        /// Exitボタン クリック
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void BtnExit_Click(object sender, System.EventArgs e)
        {
            ReturnString = GetString(DtValue);
            this.Close();
        }
        #endregion [Event]

        /// <summary>
        /// Join the non-empty values with the separator
        /// </summary>
        /// <param name="dt">Data Table</param>
        /// <returns>joined values</returns>
        private string GetString(DataTable dt)
        {
            string ret = string.Empty;
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    // A row added through the grid's new-row line holds DBNull, whose ToString is
                    // empty, so it is skipped like an empty string.
                    string val = r["Value"] == null ? string.Empty : r["Value"].ToString();
                    if (!string.IsNullOrEmpty(val))
                    {
                        if(string.IsNullOrEmpty(ret))
                        {
                            ret = val;
                        }
                        else
                        {
                            // Values are appended one at a time: rows "a", "", "b" with ';' give
                            // "a" then "a;b".
                            ret = string.Join(this.Separate.ToString(), ret, val);
                        }
                    }
                }
            }
            return ret;
        }

        private void DgvValue_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && dgv[e.ColumnIndex, e.RowIndex] is DataGridViewComboBoxCell)
                {
                    // Sending F4 opens the combo list on a single left click instead of needing a
                    // second click.
                    SendKeys.Send("{F4}");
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

        /// <summary>
        /// Only the Value column is added to the grid; its DataPropertyName binds it to the "Value"
        /// column of DtValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.DgvValue = new DataGridView();
            this.BtnCancel = new Button();
            this.BtnExit = new Button();
            this.dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumn();
            this.Value = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DgvValue)).BeginInit();
            this.SuspendLayout();

            this.DgvValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.DgvValue.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvValue.Columns.AddRange(new DataGridViewColumn[] { this.Value });
            this.DgvValue.Location = new System.Drawing.Point(12, 12);
            this.DgvValue.Name = "DgvValue";
            this.DgvValue.RowHeadersVisible = false;
            this.DgvValue.RowTemplate.Height = 21;
            this.DgvValue.Size = new System.Drawing.Size(310, 408);
            this.DgvValue.TabIndex = 0;
            this.DgvValue.CellMouseClick += new DataGridViewCellMouseEventHandler(this.DgvValue_CellMouseClick);

            this.BtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnCancel.Location = new System.Drawing.Point(247, 426);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);

            this.BtnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BtnExit.Location = new System.Drawing.Point(166, 426);
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(75, 23);
            this.BtnExit.TabIndex = 1;
            this.BtnExit.Text = "Done";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);

            this.dataGridViewComboBoxColumn1.DataPropertyName = "Value";
            this.dataGridViewComboBoxColumn1.HeaderText = "Value";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";

            this.Value.DataPropertyName = "Value";
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 461);
            this.ControlBox = false;
            this.Controls.Add(this.BtnExit);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.DgvValue);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DataListEdit";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DataListEdit";
            ((System.ComponentModel.ISupportInitialize)(this.DgvValue)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
