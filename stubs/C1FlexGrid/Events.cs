// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid): event arguments and delegates.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    /// <summary>Cell of StartEdit, AfterEdit and AfterAddRow; Cancel stops StartEdit.</summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }

        public int Col { get; }

        public bool Cancel { get; set; }
    }

    /// <summary>A key pressed in the active cell editor (KeyDownEdit).</summary>
    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData)
        {
            Row = row;
            Col = col;
        }

        public int Row { get; }

        public int Col { get; }
    }
}
