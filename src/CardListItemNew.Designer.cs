namespace XmlEditer {
  partial class CardListItemNew {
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
      this.PnlChildren = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // PnlChildren
      // 
      this.PnlChildren.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.PnlChildren.Location = new System.Drawing.Point(60, 0);
      this.PnlChildren.Margin = new System.Windows.Forms.Padding(0);
      this.PnlChildren.Name = "PnlChildren";
      this.PnlChildren.Size = new System.Drawing.Size(400, 150);
      this.PnlChildren.TabIndex = 0;
      // 
      // CardListItemNew
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.PnlChildren);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "CardListItemNew";
      this.Size = new System.Drawing.Size(460, 150);
      this.SizeChanged += new System.EventHandler(this.CardListItemNew_SizeChanged);
      this.ResumeLayout(false);
    }

    /// <summary>子供配置用パネル</summary>
    private System.Windows.Forms.Panel PnlChildren;
  }
}
