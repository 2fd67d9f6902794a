/*
 * Drives the FinanceDF expense list against data already in the database: listing by month and
 * category, adding and editing through FinanceDFEdit, rejecting bad input, deleting ticked rows,
 * copying the grid and importing a workbook. Dialog steps are given to Ui.Expect before the click
 * or key that opens them. Totals chain from two fixed figures: 8000.00 on opening and 38500.50 for
 * March 2009.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CWBB.Tests
{
	public class FinanceDFTests
	{
		static FinanceDF Open()
		{
			return Ui.Open<FinanceDF>("menuFinanceDF");
		}

		static C1FlexGrid Grid(Form f)
		{
			return Ui.Get<C1FlexGrid>(f, "dg1");
		}

		static string Total(FinanceDF f)
		{
			return Ui.Get<Label>(f, "lblSum").Text;
		}

		static void Month(Form f, int year, int month)
		{
			Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(year, month, 1);
		}

		/// <summary>Fills the FinanceDFEdit dialog and presses 保存; a dialog that stays open is cancelled.</summary>
		static Action<Form> Edit(string summary, string amount, DateTime? date = null, Action<Form> check = null)
		{
			return f =>
			{
				Assert.IsType<FinanceDFEdit>(f);
				if (check != null) check(f);
				if (date != null) Ui.Get<DateTimePicker>(f, "dtpDate").Value = date.Value;
				// Every entry gets voucher J-7, which AddsWithTheButtonAndWithEnter then looks for
				// in DFA04.
				Ui.Get<TextBox>(f, "txtNo").Text = "J-7";
				Ui.Get<TextBox>(f, "txtSummary").Text = summary;
				Ui.Get<TextBox>(f, "txtAmount").Text = amount;
				Ui.Get<Button>(f, "btnSave").PerformClick();
				if (f.Visible) Ui.Get<Button>(f, "btnCancel").PerformClick();
			};
		}

		static string Count(string where)
		{
			// The where text goes into the SQL unchanged, so a quote inside a literal must be
			// doubled, as in 'O''Neil 佣金'.
			return Common.Data.GetOneResult("select count(1) from sb_ASTDFA where " + where);
		}

		[Fact]
		public void ListsTheExpensesOfTheCategoryAndMonthWithTotalAndRowNumbers()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				C1FlexGrid dg = Grid(f);
				Assert.Equal("8000.00", Total(f));
				// Three rows: the header row and two expenses.
				Assert.Equal(3, dg.Rows.Count);
				Month(f, 2009, 3);
				// Changing the month reloads both the total and the grid, whose column 0 then
				// numbers the rows 1 to 3 under 序号.
				Assert.Equal("38500.50", Total(f));
				Assert.Equal(new object[] { "序号", 1, 2, 3 }, Enumerable.Range(0, 4).Select(r => dg[r, 0]));
				Assert.Equal("审计费", dg.Rows[1]["摘要"]);
				// The second category narrows March 2009 to 3200.00.
				Ui.Get<ComboBox>(f, "cboReport").SelectedIndex = 1;
				Assert.Equal("3200.00", Total(f));
			});
		}

		[Fact]
		public void AddsWithTheButtonAndWithEnter()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				Month(f, 2009, 3);
				// From 38500.50, the 120.5 added through the button gives 38621.00, and the 9
				// added through Enter gives 38630.00.
				Ui.Expect(Edit("快递费", "120.5", new DateTime(2009, 3, 9)));
				Ui.Get<Button>(f, "btnAdd").PerformClick();
				Assert.Equal("38621.00", Total(f));
				Ui.Expect(Edit("邮费", "9", new DateTime(2009, 3, 10)));
				// A carriage return pressed on the form opens the same dialog as btnAdd.
				Ui.Raise(f, "OnKeyPress", new KeyPressEventArgs('\r'));
				Assert.Equal("38630.00", Total(f));
				Assert.Equal("1", Count("DFA05='邮费' and DFA02=1 and DFA04='J-7'"));
			});
		}

		[Fact]
		public void ChangesTheDoubleClickedRowAndSelectsItAgain()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				C1FlexGrid dg = Grid(f);
				dg.Row = 2;
				// Row 2 is 培训费; the check argument confirms that the dialog opens filled with that
				// row before the row is changed.
				Ui.Expect(Edit("培训费(改)", "3500", null, d => Assert.Equal("培训费", Ui.Get<TextBox>(d, "txtSummary").Text)));
				Ui.Raise(dg, "OnDoubleClick", EventArgs.Empty);
				// The 3000 row becomes 3500, so 8000.00 becomes 8500.00, and row 2 is still
				// selected after the reload.
				Assert.Equal("8500.00", Total(f));
				Assert.Equal("培训费(改)", dg.Rows[2]["摘要"]);
				Assert.Equal(2, dg.Row);
			});
		}

		[Fact]
		public void EditDialogRefusesAnEmptySummaryOrAnAmountThatIsNoNumber()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				// Neither refused entry may reach sb_ASTDFA, so the row count is compared before
				// and after.
				string before = Count("1=1");
				Ui.Expect(Edit(" ", "10"), Ui.Ok, Edit("文具", "十元"), Ui.Ok);
				Ui.Get<Button>(f, "btnAdd").PerformClick();
				Ui.Get<Button>(f, "btnAdd").PerformClick();
				Assert.Equal(new[] { "摘要不能为空！", "支出必须是数字！" }, Ui.Messages);
				Assert.Equal(before, Count("1=1"));
			});
		}

		[Fact]
		public void DeletesTheTickedRowsAfterTheQuestion()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				C1FlexGrid dg = Grid(f);
				// Cell (1,1) is the 选择 tick of the 设备维修 row.
				Grids.Click(dg, 1, 1);
				Assert.Equal("True", dg.Rows[1][1].ToString());
				Ui.Expect(Ui.No);
				Ui.Get<Button>(f, "btnDelete").PerformClick();
				// Three rows remain after the first press; the second press removes the 5000.00
				// 设备维修 row, leaving 3000.00.
				Assert.Equal(3, dg.Rows.Count);
				Ui.Expect(Ui.Ok, Ui.Ok);
				Ui.Get<Button>(f, "btnDelete").PerformClick();
				Assert.Equal(new[] { "是否删除选择的大额费用", "是否删除选择的大额费用", "删除成功" }, Ui.Messages);
				Assert.Equal(2, dg.Rows.Count);
				Assert.Equal("3000.00", Total(f));
				Assert.Equal("0", Count("DFA05='设备维修'"));
			});
		}

		[Fact]
		public void CopiesTheGridAndSumsTheSelectedRows()
		{
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				C1FlexGrid dg = Grid(f);
				Ui.Get<MenuItem>(f, "menuItem1").PerformClick();
				// The copy is tab separated with CRLF line ends, with the header captions first.
				string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				Assert.Equal("序号\t选择\t日期\t凭证号数\t摘要\t支出\t备注", lines[0]);
				Assert.StartsWith("1\tFalse\t", lines[1]);
				Assert.Contains("\tJ-9001\t设备维修\t5000.00\t", lines[1]);
				Grids.Select(dg, 1, 2);
				Ui.Raise(dg, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				// Rows 1 and 2 hold 5000.00 and 3000.00, so the selection sums to 8000.
				Assert.Equal("选中合计:8000", Ui.Get<Label>(f, "label5").Text);
			});
		}

		[Fact]
		public void ImportsAWorkbookIntoTheCategoryForThePickedYear()
		{
			string book = Xls.Write("expenses.xls", new object[] { "大额费用" }, new object[] { "月", "日", "凭证号数", "摘要", "支出", "备注" },
				new object[] { 3, 12, "J-0330", "咨询费", 1500, "顾问" }, new object[] { 3, 31, 1234, "O'Neil 佣金", 99.5, null });
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				Month(f, 2009, 3);
				Ui.Expect(Ui.Files(book), Ui.Ok);
				Ui.Get<Button>(f, "btnImport").PerformClick();
				Ui.Answered();
				Assert.Equal(new[] { "导入成功!" }, Ui.Messages);
				// 38500.50 + 1500 + 99.5 = 40100.00; the year comes from the picker, and the
				// number cell 1234 is stored as the text '1234'.
				Assert.Equal("40100.00", Total(f));
				Assert.Equal("1", Count("DFA05='O''Neil 佣金' and DFA04='1234' and DFA03='2009-03-31' and DFA02=1"));
			});
		}

		[Fact]
		public void RefusesAWorkbookWithAnotherHeader()
		{
			// Differs only in 凭证号 for 凭证号数 and 金额 for 支出.
			string book = Xls.Write("wrong.xls", new object[] { "大额费用" }, new object[] { "月", "日", "凭证号", "摘要", "金额", "备注" },
				new object[] { 3, 12, "J-0330", "咨询费", 1500, "" });
			Ui.Run(() =>
			{
				FinanceDF f = Open();
				string before = Count("1=1");
				Ui.Expect(Ui.Files(book), Ui.Ok);
				Ui.Get<Button>(f, "btnImport").PerformClick();
				Ui.Answered();
				Assert.StartsWith(book + "格式不合法！", Ui.Messages.Single());
				// No row is added when the header is refused.
				Assert.Equal(before, Count("1=1"));
			});
		}
	}
}
