namespace XmlEditer {
  partial class CardListItemNewChild {
    /// <summary>必要なデザイナー変数</summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>使用中のリソースをすべてクリーンアップ</summary>
    /// <param name="disposing">マネージドリソースを破棄する場合はtrue</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>デザイナーサポートに必要なメソッド</summary>
    private void InitializeComponent() {
      this.TbxItemValue = new System.Windows.Forms.TextBox();
      this.LblItemName = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // TbxItemValue
      // 
      this.TbxItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.TbxItemValue.Location = new System.Drawing.Point(21, 21);
      this.TbxItemValue.Name = "TbxItemValue";
      this.TbxItemValue.Size = new System.Drawing.Size(366, 19);
      this.TbxItemValue.TabIndex = 4;
      this.TbxItemValue.TextChanged += new System.EventHandler(this.TbxItemValue_TextChanged);
      // 
      // LblItemName
      // 
      this.LblItemName.AutoSize = true;
      this.LblItemName.Location = new System.Drawing.Point(3, 6);
      this.LblItemName.Name = "LblItemName";
      this.LblItemName.Size = new System.Drawing.Size(41, 12);
      this.LblItemName.TabIndex = 3;
      this.LblItemName.Text = "label1";
      // 
      // CardListItemNewChild
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.TbxItemValue);
      this.Controls.Add(this.LblItemName);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
      this.Name = "CardListItemNewChild";
      this.Size = new System.Drawing.Size(390, 44);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>表示値TextBox</summary>
    private System.Windows.Forms.TextBox TbxItemValue;
    /// <summary>項目名ラベル</summary>
    private System.Windows.Forms.Label LblItemName;
  }
}
