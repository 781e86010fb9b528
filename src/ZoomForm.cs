/*
 * Lets the user pick one of eight zoom steps, 25% to 200% in steps of 25%, from a list that starts
 * on the caller's index. OK passes the selected index to ZoomDecision when one is attached and
 * then closes. Cancel only closes, so the caller sees no change.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// 拡大率選択画面
    /// </summary>
    public partial class ZoomForm : Form
    {
        /// <summary>
        /// Zoom Decision
        /// </summary>
        public ZoomDecisionDelegate ZoomDecision;

        /// <summary>
        /// ZoomDecisionDelegate
        /// </summary>
        /// <param name="index">選択した拡大率の番号</param>
        public delegate void ZoomDecisionDelegate(int index);

        /// <summary>
        /// 拡大率選択画面を表示
        /// </summary>
        /// <param name="index">現在の拡大率の番号(0:25%～7:200%)</param>
        public ZoomForm(int index)
        {
            InitializeComponent();
            // SelectedIndex accepts only -1 or an index of one of the eight items.
            this.LbxScale.SelectedIndex = index;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (this.ZoomDecision != null)
            {
                this.ZoomDecision(this.LbxScale.SelectedIndex);
            }
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
