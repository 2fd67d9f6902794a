/*
 * Drives a C1FlexGrid as a user would, by reaching the DataGridView in its "view" field and then
 * raising that view's cell events or setting its row selection. Grid row numbers are one higher
 * than view row indexes: grid row 2 is view row 1.
 */
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace CWBB.Tests
{
	/// <summary>A user's clicks, selections and typing on a grid, through the view that shows it.</summary>
	static class Grids
	{
		static DataGridView View(C1FlexGrid grid)
		{
			return Ui.Get<DataGridView>(grid, "view");
		}

		public static void Click(C1FlexGrid grid, int row, int col)
		{
			Ui.Raise(View(grid), "OnCellMouseClick", new DataGridViewCellMouseEventArgs(col, row - 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
		}

		public static void Select(C1FlexGrid grid, int from, int to)
		{
			grid.Row = from;
			for (int r = from; r <= to; r++) View(grid).Rows[r - 1].Selected = true;
		}

		public static void Type(C1FlexGrid grid, int row, int col, object value)
		{
			Ui.Raise(View(grid), "OnCellValuePushed", new DataGridViewCellValueEventArgs(col, row - 1) { Value = value });
		}
	}
}
