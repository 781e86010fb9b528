/*
 * Panel that can take a transparent BackColor.
 */
using System.Windows.Forms;

namespace XmlEditer
{
    public class GridPanel : Panel
    {
        public GridPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
