/*
 * DataGridView row that keeps a requested height, 21 by default, and applies it to Height when
 * set.
 */
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// XmlGridViewRow
    /// </summary>
    public class XmlGridViewRow : DataGridViewRow
    {
        /// <summary>
        /// Setting Height directly does not update _RealHeight, so the two values can differ.
        /// </summary>
        public int RealHeight
        {
            get
            {
                return this._RealHeight;
            }
            set
            {
                this._RealHeight = value;
                this.Height = value;
            }
        } private int _RealHeight = 21;
    }
}
