using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace XmlEditer
{
	/// <summary>
	/// Small modal box that asks for one delimiter character.
	/// </summary>
	public class SeparateSettingForm : Form
	{
		private IContainer components = null;
		private TextBox TbxSepa;
		private Label label1;
		private Button BtnOk;
		/// <summary>
		/// Static, so the result outlives the dialog instance; it starts as the dialog's initial
		/// separator, so closing without OK or with an empty box keeps it.
		/// </summary>
		private static char ReturnSeparate;

		/// <summary>
		/// 区切り文字入力ボックス表示
		/// </summary>
		public SeparateSettingForm(char sepa)
		{
			this.InitializeComponent();
			this.TbxSepa.Text = sepa.ToString();
			ReturnSeparate = sepa;
		}

		/// <summary>
		/// 入力ボックスの初期値を定義して表示
		/// </summary>
		public static char ShowSetSeparate(char sepa)
		{
			SeparateSettingForm sat = new SeparateSettingForm(sepa);
			sat.ShowDialog();
			sat.Dispose();
			// ShowDialog blocks until the form closes, so the value read here is the initial one
			// or the one BtnOk_Click stored.
			return ReturnSeparate;
		}

		/// <summary>
		/// 閉じる
		/// </summary>
		private void BtnOk_Click(object sender, System.EventArgs e)
		{
			// MaxLength caps the box at one character; an empty box keeps the initial separator.
			if (TbxSepa.Text.Length > 0)
				ReturnSeparate = TbxSepa.Text[0];
			this.Close();
		}

		/// <summary>
		/// Enterでボタンが押されたことにする
		/// </summary>
		private void TbxSepa_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			// PreviewKeyDown sees Return before the text box handles it, so Enter confirms the
			// dialog.
			if (key == Keys.Return)
			{
				BtnOk.PerformClick();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.TbxSepa = new TextBox();
			this.label1 = new Label();
			this.BtnOk = new Button();
			this.SuspendLayout();
			this.TbxSepa.Location = new Point(83, 12);
			this.TbxSepa.MaxLength = 1;
			this.TbxSepa.Name = "TbxSepa";
			this.TbxSepa.Size = new Size(41, 19);
			this.TbxSepa.TabIndex = 0;
			this.TbxSepa.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TbxSepa_PreviewKeyDown);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "Separater:";
			this.BtnOk.Location = new Point(14, 37);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.Size = new Size(110, 23);
			this.BtnOk.TabIndex = 2;
			this.BtnOk.Text = "Exit";
			this.BtnOk.UseVisualStyleBackColor = true;
			this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(136, 67);
			this.ControlBox = false;
			this.Controls.Add(this.BtnOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TbxSepa);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new Size(152, 106);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(152, 106);
			this.Name = "SeparateSettingForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Set Separater";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
