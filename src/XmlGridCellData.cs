/*
 * Records one grid cell for restoring: its position, its text, and its normal and selected
 * colours. All properties are set once by the constructor.
 */
using System.Drawing;

namespace XmlEditer
{
    public struct XmlGridCellData
    {
        /// <summary>
        /// X is the column index and Y the row index, matching how XmlGridMemento reads Target[X,
        /// Y].
        /// </summary>
        public int X { get; private set; }
        public int Y { get; private set; }
        public string Value { get; private set; }
        public Color BackColor { get; private set; }
        public Color FontColor { get; private set; }
        public Color SelectBackColor { get; private set; }
        public Color SelectFontColor { get; private set; }

        public XmlGridCellData(int x, int y, string value, Color back, Color font, Color selBack, Color selFont)
        {
            X = x;
            Y = y;
            Value = value;
            BackColor = back;
            FontColor = font;
            SelectBackColor = selBack;
            SelectFontColor = selFont;
        }
    }
}
