/*
 * Reads the finance-month boundary days from system parameters on every property access and works
 * out the calendar month today falls in. A separate helper copies a grid's visible cells to the
 * clipboard.
 */
using System;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace TELLEVAN.CommonClass
{
	/// <summary>
	/// 财务月：从上个月的 strFinanceBeginDate 日开始，到本月的 strFinanceEndDate 日结束（系统参数 14、15）
	/// </summary>
	public class ModCommon
	{
		public static string strFinanceBeginDate
		{
			get { return global::Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=14"); }
		}

		public static string strFinanceEndDate
		{
			get { return global::Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=15"); }
		}

		/// <summary>
		/// 今天所在财务月开始的月份
		/// </summary>
		public static DateTime ShouldShowFinanceBeginDate
		{
			// int.Parse throws if parameter 15 is empty or not a number; the begin month is always
			// one month before the end month.
			get { return FinanceMonth(DateTime.Today, int.Parse(strFinanceEndDate)).AddMonths(-1); }
		}

		/// <summary>
		/// 今天所在财务月结束的月份
		/// </summary>
		public static DateTime ShouldShowFinanceEndDate
		{
			get { return FinanceMonth(DateTime.Today, int.Parse(strFinanceEndDate)); }
		}

		/// <summary>
		/// With endDay 25, day 26 of March gives April 1, while day 25 of March gives March 1.
		/// </summary>
		internal static DateTime FinanceMonth(DateTime day, int endDay)
		{
			DateTime month = new DateTime(day.Year, day.Month, 1);
			return day.Day > endDay ? month.AddMonths(1) : month;
		}
	}

	public class toolsfrm
	{
		/// <summary>
		/// 把网格的可见单元格（含标题行）以制表符分隔复制到剪贴板
		/// </summary>
		public static void gridToClip(C1FlexGrid grid)
		{
			StringBuilder text = new StringBuilder();
			for (int r = 0; r < grid.Rows.Count; r++)
			{
				string line = null;
				for (int c = 0; c < grid.Cols.Count; c++)
				{
					if (!grid.Cols[c].Visible) continue;
					// line stays null until the first visible column, so no leading tab is
					// written; a row with no visible columns adds only a line break.
					line = (line == null ? "" : line + "\t") + grid[r, c];
				}
				text.Append(line).Append("\r\n");
			}
			Clipboard.SetText(text.ToString());
		}
	}
}
