using System.Linq;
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
            // Mono's GetFirstColumn finds no column, so the first visible one is looked for here.
            DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (column == null)
                return;
            grid.CurrentCell = grid.Rows[index].Cells[column.Index];
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
        }
    }
}
