/*
 * Value type holding the result of a wrap layout pass: how many children are visible, the size of
 * each cell, and the row and column counts of the grid.
 */
using Xamarin.Forms;

namespace ZenriDex.Models.Layout
{
    /// <summary>
    /// Only the constructor assigns these values, so a copy cannot change after it is created.
    /// </summary>
    internal struct WrapLayoutData
    {
        public int VisibleChildCount { get; private set; }
        public Size CellSize { get; private set; }
        public int Rows { get; private set; }
        public int Columns { get; private set; }

        public WrapLayoutData(int visibleChildCount, Size cellSize, int rows, int columns)
        {
            VisibleChildCount = visibleChildCount;
            CellSize = cellSize;
            Rows = rows;
            Columns = columns;
        }
    }
}
