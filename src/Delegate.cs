/*
 * Declares delegate types in a stateless class; the card item controls use ChangeItemDataDelegate
 * to report a name and its value.
 */
using System;

namespace XmlEditer
{
    public class Delegate
    {
        public Delegate()
        {
        }
        public delegate void ChangeItemDataDelegate(string name, string data);
        public delegate void FormClosingDelegate();
        public delegate void CellButtonClick(int columnIndex, int rowIndex);
    }
}
