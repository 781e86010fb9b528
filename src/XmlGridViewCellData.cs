/*
 * Holds one grid cell's position, text, and normal and selected colours, with the same shape as
 * XmlGridCellData. All properties are set once by the constructor.
 */
using System.Drawing;

namespace XmlEditer
{
    public struct XmlGridViewCellData
    {
        /// <summary>
        /// X is a column index and Y a row index, in the order a DataGridView indexer takes them.
        /// </summary>
        public int X { get; private set; }
        public int Y { get; private set; }
        public string Value { get; private set; }
        public Color BackColor { get; private set; }
        public Color FontColor { get; private set; }
        public Color SelectBackColor { get; private set; }
        public Color SelectFontColor { get; private set; }

        public XmlGridViewCellData(int x, int y, string value, Color back, Color font, Color selBack, Color selFont)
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
