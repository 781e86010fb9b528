namespace XmlEditer
{
    partial class CardComboItem
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.LblItemName = new System.Windows.Forms.Label();
            this.CmbItemValue = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // LblItemName
            // 
            this.LblItemName.AutoSize = true;
            this.LblItemName.Location = new System.Drawing.Point(3, 6);
            this.LblItemName.Name = "LblItemName";
            this.LblItemName.Size = new System.Drawing.Size(41, 12);
            this.LblItemName.TabIndex = 1;
            this.LblItemName.Text = "label1";
            // 
            // CmbItemValue
            // 
            this.CmbItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbItemValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbItemValue.FormattingEnabled = true;
            this.CmbItemValue.Location = new System.Drawing.Point(21, 21);
            this.CmbItemValue.Name = "CmbItemValue";
            this.CmbItemValue.Size = new System.Drawing.Size(434, 20);
            this.CmbItemValue.TabIndex = 2;
            this.CmbItemValue.SelectedIndexChanged += new System.EventHandler(this.CmbItemValue_SelectedIndexChanged);
            // 
            // CardComboItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.CmbItemValue);
            this.Controls.Add(this.LblItemName);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CardComboItem";
            this.Size = new System.Drawing.Size(458, 42);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblItemName;
        private System.Windows.Forms.ComboBox CmbItemValue;
    }
}
