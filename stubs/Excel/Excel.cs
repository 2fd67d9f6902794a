// Stands in for Office's Excel COM automation: reads a workbook into memory through NPOI, so Close and Quit have nothing left to do.
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Excel
{
	public class ApplicationClass
	{
		public Workbooks Workbooks = new Workbooks();
		public ApplicationClass Application { get { return this; } }
		public void Quit() { }
	}

	public class Workbooks
	{
		/// <summary>
		/// Every argument but Filename is ignored here, unlike Excel, which honours ReadOnly,
		/// Password and the rest.
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			using (FileStream fs = File.OpenRead(Filename))
				return new Workbook(WorkbookFactory.Create(fs));
		}

		public void Close() { }
	}

	public class Workbook
	{
		public Sheets Worksheets;
		internal Workbook(IWorkbook book) { Worksheets = new Sheets(book); }
	}

	public class Sheets
	{
		IWorkbook book;
		internal Sheets(IWorkbook book) { this.book = book; }
		public object this[int index] { get { return new Worksheet(book.GetSheetAt(index - 1)); } }
	}

	public class Worksheet
	{
		ISheet sheet;
		internal Worksheet(ISheet sheet) { this.sheet = sheet; }
		public Range Cells { get { return new Range(sheet, 0, 0); } }

		/// <summary>
		/// Cell2 is ignored here; in Excel the range would span Cell1 to Cell2.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			CellReference r = new CellReference(Cell1.ToString());
			return new Range(sheet, r.Row, r.Col);
		}
	}

	public class Range
	{
		ISheet sheet;
		int row, col;
		internal Range(ISheet sheet, int row, int col) { this.sheet = sheet; this.row = row; this.col = col; }

		public object this[int RowIndex, int ColumnIndex] { get { return new Range(sheet, row + RowIndex - 1, col + ColumnIndex - 1); } }

		public object Value2
		{
			get
			{
				IRow r = sheet.GetRow(row);
				ICell c = r == null ? null : r.GetCell(col);
				if (c == null) return null;
				CellType t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
				if (t == CellType.Numeric) return c.NumericCellValue;
				if (t == CellType.String) return c.StringCellValue;
				if (t == CellType.Boolean) return c.BooleanCellValue;
				return null;
			}
		}
	}
}
