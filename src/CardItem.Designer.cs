namespace XmlEditer
{
    partial class CardItem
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
            this.TbxItemValue = new System.Windows.Forms.TextBox();
            this.LblItemName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TbxItemValue
            // 
            this.TbxItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TbxItemValue.Location = new System.Drawing.Point(21, 21);
            this.TbxItemValue.Name = "TbxItemValue";
            this.TbxItemValue.Size = new System.Drawing.Size(436, 19);
            this.TbxItemValue.TabIndex = 1;
            this.TbxItemValue.TextChanged += new System.EventHandler(this.TbxItemValue_TextChanged);
            // 
            // LblItemName
            // 
            this.LblItemName.AutoSize = true;
            this.LblItemName.Location = new System.Drawing.Point(3, 6);
            this.LblItemName.Name = "LblItemName";
            this.LblItemName.Size = new System.Drawing.Size(41, 12);
            this.LblItemName.TabIndex = 0;
            this.LblItemName.Text = "label1";
            // 
            // CardItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.TbxItemValue);
            this.Controls.Add(this.LblItemName);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CardItem";
            this.Size = new System.Drawing.Size(460, 44);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TbxItemValue;
        private System.Windows.Forms.Label LblItemName;
    }
}
