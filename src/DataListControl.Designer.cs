namespace XmlEditer
{
    partial class DataListControl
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
            this.TbxValue = new System.Windows.Forms.TextBox();
            this.BtnList = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TbxValue
            // 
            this.TbxValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TbxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxValue.Name = "TbxValue";
            this.TbxValue.TabIndex = 0;
            // 
            // BtnList
            // 
            this.BtnList.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnList.Name = "BtnList";
            this.BtnList.Size = new System.Drawing.Size(20, 19);
            this.BtnList.TabIndex = 1;
            this.BtnList.Text = "...";
            this.BtnList.UseVisualStyleBackColor = true;
            this.BtnList.Click += new System.EventHandler(this.BtnList_Click);
            // 
            // DataListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TbxValue);
            this.Controls.Add(this.BtnList);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DataListControl";
            this.Size = new System.Drawing.Size(150, 19);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.TextBox TbxValue;
        private System.Windows.Forms.Button BtnList;
    }
}
