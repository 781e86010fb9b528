namespace XmlEditer {
  partial class CardListItem {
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
      this.LblItemName = new System.Windows.Forms.Label();
      this.TbxItemValue = new System.Windows.Forms.TextBox();
      this.BtnDataList = new System.Windows.Forms.Button();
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
      // TbxItemValue
      // 
      this.TbxItemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.TbxItemValue.Location = new System.Drawing.Point(21, 21);
      this.TbxItemValue.Name = "TbxItemValue";
      this.TbxItemValue.Size = new System.Drawing.Size(436, 19);
      this.TbxItemValue.TabIndex = 2;
      this.TbxItemValue.TextChanged += new System.EventHandler(this.TbxItemValue_TextChanged);
      // 
      // BtnDataList
      // 
      this.BtnDataList.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.BtnDataList.Location = new System.Drawing.Point(420, 21);
      this.BtnDataList.Name = "BtnDataList";
      this.BtnDataList.Size = new System.Drawing.Size(37, 19);
      this.BtnDataList.TabIndex = 3;
      this.BtnDataList.Text = "...";
      this.BtnDataList.UseVisualStyleBackColor = true;
      this.BtnDataList.Click += new System.EventHandler(this.BtnDataList_Click);
      // 
      // CardListItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.BtnDataList);
      this.Controls.Add(this.TbxItemValue);
      this.Controls.Add(this.LblItemName);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "CardListItem";
      this.Size = new System.Drawing.Size(460, 44);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>項目名ラベル</summary>
    private System.Windows.Forms.Label LblItemName;
    /// <summary>表示値TextBox</summary>
    private System.Windows.Forms.TextBox TbxItemValue;
    /// <summary>DataList選択ボタン</summary>
    private System.Windows.Forms.Button BtnDataList;
  }
}
