/*
 * Shows a fixed-size window with two link labels whose clicks open each link's stored target
 * through Main.OpenBrowser.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace XmlEditer
{
	public class PayPal : Form
	{
		private IContainer components;
		private LinkLabel LblJp;
		private LinkLabel LblEn;

		///<summary>
		///寄付のお願い画面を表示
		///</summary>
		public PayPal()
		{
			InitializeComponent();
			//リンク設定を追加
			this.LblJp.Links.Add(40, 7, "http://donate.example/gp-editor");
			this.LblEn.Links.Add(80, 12, "http://donate.example/gp-editor");
		}

		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Main.OpenBrowser(e.Link.LinkData.ToString());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PayPal));
			LblJp = new LinkLabel();
			LblEn = new LinkLabel();
			this.SuspendLayout();
			LblJp.AutoSize = true;
			LblJp.Location = new System.Drawing.Point(12, 12);
			LblJp.Margin = new Padding(3);
			LblJp.Name = "LblJp";
			LblJp.Size = new System.Drawing.Size(616, 32);
			LblJp.TabIndex = 0;
			LblJp.TabStop = true;
			LblJp.Text = "本ソフトウェアを更に使いやすく便利にするために是非ご協力をお願いいたします。\r\n製品公式ページ内にある寄付のお願いのご説明をご確認ください。";
			LblJp.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkClicked);
			LblEn.AutoSize = true;
			LblEn.Location = new System.Drawing.Point(12, 50);
			LblEn.Margin = new Padding(3);
			LblEn.Name = "LblEn";
			LblEn.Size = new System.Drawing.Size(416, 32);
			LblEn.TabIndex = 1;
			LblEn.TabStop = true;
			LblEn.Text = "Please help us for version up GP Editor.\r\nCheck descirption about donation into product page.";
			LblEn.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkClicked); 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 101);
			this.Controls.Add(LblEn);
			this.Controls.Add(LblJp);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(650, 140);
			this.Name = "PayPal";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Donation-PayPal";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
