/*
 * Tests the ReportInitial screen end to end, each test inside Ui.Run on a fresh demo database and
 * opened through the main window's menu. dg1 holds values without a month, and dg2 holds values
 * for the month in dateTimePicker1. Each test checks the grid and then the stored row, which Value
 * reads back from sb_ASTBEB.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CWBB.Tests
{
	public class ReportInitialTests
	{
		static ReportInitial Open()
		{
			return Ui.Open<ReportInitial>("menuReportInitial");
		}

		static void Month(Form f, int year, int month)
		{
			// The day is always 1, so the month key is the first of the month, e.g. 2009-03-01.
			Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(year, month, 1);
		}

		/// <summary>The YCH input box: types the text and presses the button with that caption.</summary>
		static Action<Form> Input(string text, string button)
		{
			// Both lookups use Single, so the dialog must have exactly one TextBox and exactly one
			// button with that caption, or the handler throws.
			return f =>
			{
				f.Controls.OfType<TextBox>().Single().Text = text;
				f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
			};
		}

		static string Value(int item, string month)
		{
			// A null month queries "BEB02=204 and BEB03 is null"; otherwise the month is quoted,
			// e.g. "BEB03='2009-03-01'".
			return Common.Data.GetOneResult("select BEB04 from sb_ASTBEB where BEB02=" + item + " and BEB03" + (month == null ? " is null" : "='" + month + "'"));
		}

		[Fact]
		public void SavesTheFixedValuesAndShowsThemWhenOpenedAgain()
		{
			Ui.Run(() =>
			{
				ReportInitial f = Open();
				C1FlexGrid dg1 = Ui.Get<C1FlexGrid>(f, "dg1");
				Assert.Equal("折旧", dg1.Rows[2]["项目名称"]);
				Grids.Type(dg1, 2, 4, "1300");
				Assert.Equal(1300m, dg1.Rows[2]["设置值"]);
				// The OK answer is queued before the save, because the timer answers whichever
				// modal dialog opens next.
				Grids.Click(dg1, 2, 6);
				Ui.Expect(Ui.Ok);
				Ui.Get<Button>(f, "btnSave2").PerformClick();
				// Messages records every message box since Run began, so this also shows that
				// typing and clicking showed none.
				Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
				f.Close();
				// Open returns the newest ReportInitial form, so these values are reloaded from
				// the database.
				dg1 = Ui.Get<C1FlexGrid>(Open(), "dg1");
				Assert.Equal(1300m, dg1.Rows[2]["设置值"]);
				Assert.Equal(true, dg1.Rows[2]["汇率折合"]);
				Assert.Equal("1300.00", Value(204, null));
			});
		}

		[Fact]
		public void SavesTheMonthlyValuesOfAMonthBefore2010Only()
		{
			Ui.Run(() =>
			{
				ReportInitial f = Open();
				C1FlexGrid dg2 = Ui.Get<C1FlexGrid>(f, "dg2");
				Month(f, 2009, 3);
				Assert.Equal("营业收入", dg2.Rows[1]["项目名称"]);
				Assert.Equal(150000m, dg2.Rows[1]["设置值"]);
				Grids.Type(dg2, 1, 3, "160000");
				Ui.Expect(Ui.Ok);
				Ui.Get<Button>(f, "btnSave").PerformClick();
				Assert.Equal(new[] { "保存成功！" }, Ui.Messages);
				// The value is stored with two decimals under the month's first day.
				Assert.Equal("160000.00", Value(201, "2009-03-01"));
				// In January 2010 both saving and computing are disabled.
				Month(f, 2010, 1);
				Assert.False(Ui.Get<Button>(f, "btnSave").Enabled);
				Assert.False(Ui.Get<Button>(f, "btnSearch").Enabled);
			});
		}

		[Fact]
		public void ComputesTheSystemDataWithTheRateGiven()
		{
			Ui.Run(() =>
			{
				ReportInitial f = Open();
				Month(f, 2009, 3);
				// The handlers are used in order: the rate box gets "90" and 确定, and the finishing
				// message box gets OK.
				Ui.Expect(Input("90", "确定"), Ui.Ok);
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				// Waits until the first message is recorded and its box has closed.
				Assert.Equal("计算完毕！", Ui.WaitForMessage(0));
				Assert.Equal("27100.50", Value(202, "2009-03-01"));
				Assert.Equal("4500.00", Value(203, "2009-03-01"));
				Assert.Equal("90.00", Common.Data.GetOneResult("select 汇率 from sb_HL where 报表日期='2009-03-01'"));
				// Switching to another month and back reloads dg2 from the database, so row 3
				// shows the computed value.
				Month(f, 2009, 4);
				Month(f, 2009, 3);
				C1FlexGrid dg2 = Ui.Get<C1FlexGrid>(f, "dg2");
				Assert.Equal(27100.50m, dg2.Rows[3]["设置值"]);
			});
		}

		[Fact]
		public void ComputesNothingForARateThatIsNoNumberOrWhenCancelled()
		{
			Ui.Run(() =>
			{
				ReportInitial f = Open();
				Month(f, 2009, 3);
				// Three handlers serve two clicks: the non-numeric rate is confirmed and its error
				// box closed, then the second input box is cancelled.
				Ui.Expect(Input("九十", "确定"), Ui.Ok, Input("90", "取消"));
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				Ui.Answered();
				Assert.Equal(new[] { "输入的汇率的格式不合法！" }, Ui.Messages);
				// An empty result means no row was written. The rate keeps its demo value, so
				// neither attempt stored anything.
				Assert.Equal("", Value(202, "2009-03-01"));
				Assert.Equal("88.00", Common.Data.GetOneResult("select 汇率 from sb_HL where 报表日期='2009-03-01'"));
			});
		}

		[Fact]
		public void CopiesEitherGrid()
		{
			Ui.Run(() =>
			{
				ReportInitial f = Open();
				Month(f, 2009, 3);
				// Raising OnPopup copies the grid to the clipboard as tab-separated text with a
				// header line.
				Ui.Raise(Ui.Field(f, "contextMenu1"), "OnPopup", EventArgs.Empty);
				Assert.Equal("序号\t项目编号\t项目名称\t设置值\t备注\t汇率折合", Clipboard.GetText().Split('\r')[0]);
				// The empty 备注 cell gives two adjacent tabs, and the boolean is copied as "False".
				Assert.Contains("2\t204\t折旧\t1200.00\t\tFalse", Clipboard.GetText());
				Ui.Raise(Ui.Field(f, "contextMenu2"), "OnPopup", EventArgs.Empty);
				Assert.Contains("1\t营业收入\t150000.00\t", Clipboard.GetText());
			});
		}
	}
}
