/*
 * Write builds a one-sheet .xls workbook in the temp folder for the import screens to read. Cell
 * opens an exported workbook and returns the text of one cell on its first sheet.
 */
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CWBB.Tests
{
	/// <summary>Writes the workbooks the imports read, and reads back the ones the screens export.</summary>
	static class Xls
	{
		public static string Write(string name, params object[][] rows)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("Sheet1");
			for (int r = 0; r < rows.Length; r++)
			{
				IRow row = sheet.CreateRow(r);
				for (int c = 0; c < rows[r].Length; c++)
				{
					if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]);
					else if (rows[r][c] != null) row.CreateCell(c).SetCellValue(System.Convert.ToDouble(rows[r][c]));
				}
			}
			string path = Path.Combine(Path.GetTempPath(), name);
			// File.Create replaces any earlier file with the same name.
			using (FileStream fs = File.Create(path)) book.Write(fs);
			return path;
		}

		public static string Cell(string path, int row, int col)
		{
			using (FileStream fs = File.OpenRead(path))
				return new HSSFWorkbook(fs).GetSheetAt(0).GetRow(row).GetCell(col).ToString();
		}
	}
}
