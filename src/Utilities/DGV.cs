using System.Windows.Forms;

namespace Utilities
{
    public static class DGV
    {
        /// <summary>
        /// Makes row index the current and only selected row, scrolled into view. An index outside
        /// the grid changes nothing.
        /// </summary>
        public static void SelectRow(DataGridView grid, int index)
        {
            if (index < 0 || index >= grid.Rows.Count)
                return;
            DataGridViewColumn column = grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (column == null)
                return;
            grid.CurrentCell = grid.Rows[index].Cells[column.Index];
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
        }
    }
}
