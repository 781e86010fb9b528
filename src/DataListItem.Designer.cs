namespace XmlEditer {
  partial class DataListItem {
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
      this.LblValue = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // LblValue
      // 
      this.LblValue.AutoSize = true;
      this.LblValue.Location = new System.Drawing.Point(5, 5);
      this.LblValue.Margin = new System.Windows.Forms.Padding(5);
      this.LblValue.Name = "LblValue";
      this.LblValue.Size = new System.Drawing.Size(41, 12);
      this.LblValue.TabIndex = 0;
      this.LblValue.Text = "label1";
      // 
      // DataListItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.LblValue);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "DataListItem";
      this.Size = new System.Drawing.Size(280, 22);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>表示値ラベル</summary>
    private System.Windows.Forms.Label LblValue;
  }
}
