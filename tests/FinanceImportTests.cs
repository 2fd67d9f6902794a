/*
 * Checks the FinanceImport form, whose grid shows report item values stored in sb_ASTBEB: showing
 * them by month and report, copying the grid, and importing two balance-sheet workbooks through
 * the items' formulas. Sheet writes each workbook with Xls.Write, and Value reads one item's BEB04
 * for March 2009 back from the database. Every test opens the form on March 2009, where item 101
 * holds 85000 before any import.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CWBB.Tests
{
	public class FinanceImportTests
	{
		static FinanceImport Open(int year, int month)
		{
			FinanceImport f = Ui.Open<FinanceImport>("menuFinanceImport");
			Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(year, month, 1);
			return f;
		}

		/// <summary>A balance sheet: header in row 1 (column 3 科目编码, 10 期末借方, 11 期末贷方), one row an account.</summary>
		static string Sheet(string name, params object[][] accounts)
		{
			object[][] rows = new object[accounts.Length + 1][];
			rows[0] = new object[] { "会计年度", "会计期间", "科目编码", "科目名称", "外币名称", "期初借方", "期初贷方", "本期发生借方", "本期发生贷方", "期末借方", "期末贷方" };
			for (int i = 0; i < accounts.Length; i++)
				rows[i + 1] = new object[] { 2009, 3, accounts[i][0], "科目", null, 0, 0, 0, 0, accounts[i][1], accounts[i][2] };
			return Xls.Write(name, rows);
		}

		static string Value(int item)
		{
			return Common.Data.GetOneResult("select BEB04 from sb_ASTBEB where BEB02=" + item + " and BEB03='2009-03-01'");
		}

		[Fact]
		public void ShowsTheImportedValuesOfTheReportAndMonthPicked()
		{
			Ui.Run(() =>
			{
				FinanceImport f = Open(2009, 3);
				C1FlexGrid dg1 = Ui.Get<C1FlexGrid>(f, "dg1");
				// Nine rows: the header and eight items.
				Assert.Equal(9, dg1.Rows.Count);
				Assert.Equal("货币资金期末", dg1.Rows[1]["项目名称"]);
				Assert.Equal(85000m, dg1.Rows[1]["设置值"]);
				Assert.Equal(1, dg1[1, 0]);
				Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2009, 4, 1);
				// April 2009 has no imported value, so the cell is DBNull.
				Assert.Equal(DBNull.Value, dg1.Rows[1]["设置值"]);
				Ui.Get<ComboBox>(f, "cboReport").SelectedIndex = 1;
				// The second report leaves only the header row.
				Assert.Equal(1, dg1.Rows.Count);
			});
		}

		[Fact]
		public void CopiesTheGridAndSumsTheSelectedRows()
		{
			Ui.Run(() =>
			{
				FinanceImport f = Open(2009, 3);
				C1FlexGrid dg1 = Ui.Get<C1FlexGrid>(f, "dg1");
				Ui.Raise(Ui.Field(f, "contextMenu1"), "OnPopup", EventArgs.Empty);
				string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
				Assert.Equal("序号\t项目编号\t项目名称\t设置值\t备注", lines[0]);
				Assert.Equal("1\t101\t货币资金期末\t85000.00\t", lines[1]);
				Grids.Select(dg1, 1, 2);
				Ui.Raise(dg1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// Row 1 is 85000, so the second selected row holds 72000, for a sum of 157000.
				Assert.Equal("选中合计:157000", Ui.Get<Label>(f, "label5").Text);
			});
		}

		[Fact]
		public void ImportsTwoBalanceSheetsThroughTheFormulas()
		{
			string a = Sheet("a.xls", new object[] { "1001", 2500, 0 }, new object[] { "1002", 700.5, 0 }, new object[] { "2202", 100, 9000 });
			string b = Sheet("b.xls", new object[] { "1001", 2000, 0 }, new object[] { "1403", 31000, 0 });
			string a2 = Sheet("a2.xls", new object[] { "1001", 10, 0 });
			Ui.Run(() =>
			{
				FinanceImport f = Open(2009, 3);
				// a formula may end with an operator and a constant after its last 】
				Common.Data.ExecuteNonQuery("update sa_ASTYYA set YYA03='【B.1403-期末借方】/2' where YYA02=104");
				Ui.Expect(Ui.Files(a, b), Ui.Ok);
				Ui.Get<Button>(f, "btnImport").PerformClick();
				Ui.Answered();
				Assert.Equal(new[] { "导入成功!" }, Ui.Messages);
				// From a and b: 101 is a's 2500 + 700.5 = 3200.50, 102 is b's 1001 balance of
				// 2000, 104 is b's 1403 balance 31000 / 2 = 15500 through the formula set above,
				// and 107 equals 2202's 9000 credit less its 100 debit.
				Assert.Equal("3200.50", Value(101));
				Assert.Equal("2000.00", Value(102));
				Assert.Equal("0.00", Value(103));
				Assert.Equal("15500.00", Value(104));
				Assert.Equal("8900.00", Value(107));
				Assert.Equal(3200.50m, Ui.Get<C1FlexGrid>(f, "dg1").Rows[1]["设置值"]);
				Ui.Expect(Ui.Files(a2, b), Ui.Ok);
				Ui.Get<Button>(f, "btnImport").PerformClick();
				Ui.Answered();
				// A second import for the same month replaces the earlier value rather than adding
				// to it: 101 becomes a2's 10 and still has one row.
				Assert.Equal("10.00", Value(101));
				Assert.Equal("1", Common.Data.GetOneResult("select count(1) from sb_ASTBEB where BEB02=101 and BEB03='2009-03-01'"));
			});
		}

		[Fact]
		public void AsksForTwoBalanceSheets()
		{
			string a = Sheet("a.xls", new object[] { "1001", 2500, 0 });
			Ui.Run(() =>
			{
				FinanceImport f = Open(2009, 3);
				Ui.Expect(Ui.Files(a), Ui.Ok);
				Ui.Get<Button>(f, "btnImport").PerformClick();
				Ui.Answered();
				Assert.Equal(new[] { "请同时选择两个余额表！" }, Ui.Messages);
				// With one file nothing is imported, and 101 keeps its 85000.00.
				Assert.Equal("85000.00", Value(101));
			});
		}
	}
}
