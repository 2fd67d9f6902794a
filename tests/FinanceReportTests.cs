/*
 * Drives the FinanceReport form for March 2009: filling the report lists by type, aggregating the
 * due reports, submitting them, and showing, copying and exporting expenses, report trees and
 * people. Each test starts its own HeadOfficeService process, so which reports that service counts
 * as submitted depends only on what the same test has submitted. Aggregate and Submit pass the
 * names of one of the form's two confirm panels to Confirm: its open button, its check list and
 * its OK button.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CWBB.Tests
{
	/// <summary>Each test runs its own relay / head-office stand-in, which the demo settings 10 and 11 are pointed at.</summary>
	public class FinanceReportTests : IDisposable
	{
		Process service;

		void StartService()
		{
			// Binding port 0 lets the system choose a free loopback port. The listener is stopped
			// at once so that the stub can take the port. The port then goes on the stub's command
			// line, together with the user cwbb and password cwbb that its login check accepts.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			service = Process.Start(new ProcessStartInfo("mono", "stubs/HeadOfficeService/bin/Debug/net48/HeadOfficeService.exe " + port + " cwbb cwbb")
				{ WorkingDirectory = Ui.Root, UseShellExecute = false, RedirectStandardOutput = true });
			// The stub prints one line after its listener has started, so reading that line waits
			// until it can serve requests.
			service.StandardOutput.ReadLine();
			// Both settings get the same host and port, because the stub serves both service
			// paths.
			Common.Data.ExecuteNonQuery("update 系统参数 set 参数值=@p0 where id in (10,11)", "127.0.0.1:" + port);
		}

		public void Dispose()
		{
			// The stub loops forever and never exits by itself, so it is killed after each test.
			if (service != null) service.Kill();
		}

		FinanceReport Open(int type)
		{
			StartService();
			FinanceReport f = Ui.Open<FinanceReport>("menuFinanceReport");
			Ui.Get<ComboBox>(f, "cboType").SelectedValue = type;
			Ui.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2009, 3, 1);
			return f;
		}

		static string[] Items(CheckedListBox list)
		{
			// BBA03 in the check lists holds the bare name, such as 资产负债表, while cboName shows
			// 资产负债表[01], so the names given to Aggregate and Submit are bare.
			return list.Items.Cast<DataRowView>().Select(r => r["BBA03"].ToString()).ToArray();
		}

		/// <summary>汇总报表 or 递交总公司: ticks the due reports named and confirms; returns the result message.</summary>
		static string Confirm(FinanceReport f, string button, string list, string ok, params string[] reports)
		{
			Ui.Get<Button>(f, button).PerformClick();
			CheckedListBox box = Ui.Get<CheckedListBox>(f, list);
			for (int i = 0; i < box.Items.Count; i++)
				box.SetItemChecked(i, reports.Contains(Items(box)[i]));
			int before = Ui.Messages.Count;
			Ui.Get<Button>(f, ok).PerformClick();
			return Ui.WaitForMessage(before);
		}

		static string Aggregate(FinanceReport f, params string[] reports)
		{
			return Confirm(f, "btnSum", "CheckedListBox1", "Button3", reports);
		}

		static string Submit(FinanceReport f, params string[] reports)
		{
			return Confirm(f, "btnUpload", "CheckedListBox2", "button2", reports);
		}

		[Fact]
		public void TheTypePickerFillsBothLists()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Assert.Equal(new[] { "利润表[02]", "资产负债表[01]" }, Ui.Get<ComboBox>(f, "cboName").Items.Cast<DataRowView>().Select(r => r["BBA03"]).OrderBy(n => n));
				Assert.Equal("管理费用[01]", Ui.Get<ComboBox>(f, "cboName2").Text);
				Ui.Get<ComboBox>(f, "cboType").SelectedValue = 0;
				Assert.Equal("费用及人员表[03]", Ui.Get<ComboBox>(f, "cboName").Text);
				Assert.Equal("差旅费[02]", Ui.Get<ComboBox>(f, "cboName2").Text);
			});
		}

		[Fact]
		public void AggregatesTheDueReportsAndShowsTheReportTree()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Ui.Get<Button>(f, "btnSum").PerformClick();
				Assert.Equal(new[] { "利润表", "资产负债表" }, Items(Ui.Get<CheckedListBox>(f, "CheckedListBox1")).OrderBy(n => n));
				Assert.Equal("汇总完毕！", Aggregate(f, "资产负债表"));
				Assert.True(Ui.Get<Button>(f, "btnUpload").Enabled);
				string rows = "select count(1) from sb_ASTFBA join so_CWRptLog on FBA06=ID where dMonth='2009-03-01' and cFree1='2'";
				string count = Common.Data.GetOneResult(rows);
				// A second aggregation of 资产负债表 leaves the row count and the single so_CWRptLog
				// entry unchanged, so it replaces the earlier one rather than adding to it.
				Assert.Equal("汇总完毕！", Aggregate(f, "资产负债表"));
				Assert.Equal(count, Common.Data.GetOneResult(rows));
				Assert.Equal("1", Common.Data.GetOneResult("select count(1) from so_CWRptLog where dMonth='2009-03-01' and cFree1='2'"));
				Ui.Get<ComboBox>(f, "cboName").SelectedValue = "2";
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				C1FlexGrid dg = Ui.Get<C1FlexGrid>(f, "dg");
				Assert.Equal(new object[] { "序号", "ID", "项目编号", "父项目编号", "项目名称", "获取方式", "期末数", "期初数" }, Enumerable.Range(0, 8).Select(c => dg[0, c]));
				Assert.Equal(new object[] { "流动资产", "货币资金", "存货", "原材料", "库存商品", "应付账款" }, Enumerable.Range(1, 6).Select(r => dg[r, 4]));
				// 流动资产 and 应付账款 are top level, 货币资金 and 存货 sit under 流动资产, and 原材料 and 库存商品 sit
				// under 存货.
				Assert.Equal(new[] { 0, 1, 1, 2, 2, 0 }, Enumerable.Range(1, 6).Select(r => dg.Rows[r].Node.Level));
				Assert.Equal(75000m, dg[3, 6]);
				Assert.Equal(85000m, dg[2, 6]);
				// Row 2, 货币资金, is drawn in blue, while the 存货 row has no style at all.
				Assert.Equal(Color(dg, 2), System.Drawing.Color.Blue);
				Assert.Null(dg.Rows[3].Style);
			});
		}

		static System.Drawing.Color Color(C1FlexGrid dg, int row)
		{
			return dg.Rows[row].Style.ForeColor;
		}

		[Fact]
		public void SubmitsTheTickedReportsWhichAreThenNoLongerDue()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Aggregate(f, "资产负债表", "利润表");
				Assert.Equal("提交成功", Submit(f, "资产负债表"));
				// After 资产负债表 is submitted, only the log with cFree1 1 still has an iStatus other
				// than 1, and the next aggregation lists only 利润表, because the stub now records
				// 资产负债表 for March.
				Assert.Equal("1", Common.Data.GetOneResult("select group_concat(cFree1) from so_CWRptLog where dMonth='2009-03-01' and iStatus<>1"));
				Ui.Get<Button>(f, "btnSum").PerformClick();
				Assert.Equal(new[] { "利润表" }, Items(Ui.Get<CheckedListBox>(f, "CheckedListBox1")));
			});
		}

		[Fact]
		public void ASubmitWhosePreparationFailsIsNotShownAsSuccess()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Aggregate(f, "资产负债表");
				// Dropping sb_ASTFBB makes the submit's preparation fail; the result must not read
				// as success, and btnUpload must stay enabled.
				Common.Data.ExecuteNonQuery("drop table sb_ASTFBB");
				Assert.StartsWith("提交财务报表未成功", Submit(f, "资产负债表"));
				Assert.True(Ui.Get<Button>(f, "btnUpload").Enabled);
			});
		}

		/// <summary>A second click on the confirm button while the first job runs: each job is ended once, by its own callback.</summary>
		[Fact]
		public void ConfirmingTwiceRunsTwoJobsThatEachEndOnce()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				foreach (string[] step in new[] { new[] { "btnSum", "CheckedListBox1", "Button3" }, new[] { "btnUpload", "CheckedListBox2", "button2" } })
				{
					Ui.Get<Button>(f, step[0]).PerformClick();
					Ui.Get<CheckedListBox>(f, step[1]).SetItemChecked(0, true);
					int before = Ui.Messages.Count;
					Ui.Get<Button>(f, step[2]).PerformClick();
					Ui.Get<Button>(f, step[2]).PerformClick();
					Ui.WaitForMessage(before + 1);
					Assert.Equal(before + 2, Ui.Messages.Count);
				}
			});
		}

		[Fact]
		public void SubmitsTheDataSetItselfWhenParameter18IsZero()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(0);
				// Setting 18 is 0 here; after the submit, btnSum finds no due report of type 0
				// left and says so.
				Common.Data.ExecuteNonQuery("update 系统参数 set 参数值='0' where id=18");
				Aggregate(f, "费用及人员表");
				Assert.Equal("提交成功", Submit(f, "费用及人员表"));
				Ui.Expect(Ui.Ok);
				Ui.Get<Button>(f, "btnSum").PerformClick();
				Ui.Answered();
				Assert.Equal("此类型报表已经全部上报！", Ui.Messages.Last());
			});
		}

		[Fact]
		public void AWrongPasswordIsRefusedByTheRemoteServer()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				// Setting 13 no longer matches the password the stub was started with, so the stub
				// refuses the login; the form shows 远程服务器登录失败 and keeps Panel2 hidden.
				Common.Data.ExecuteNonQuery("update 系统参数 set 参数值='wrong' where id=13");
				Ui.Expect(Ui.Ok);
				Ui.Get<Button>(f, "btnSum").PerformClick();
				Ui.Answered();
				Assert.Equal(new[] { "远程服务器登录失败" }, Ui.Messages);
				Assert.False(Ui.Get<Panel>(f, "Panel2").Visible);
			});
		}

		[Fact]
		public void ShowsCopiesAndExportsTheMonthsExpenses()
		{
			string file = Path.Combine(Path.GetTempPath(), "expenses-export.xls");
			File.Delete(file);
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Aggregate(f, "利润表");
				Ui.Get<Button>(f, "btnSearch2").PerformClick();
				C1FlexGrid dg2 = Ui.Get<C1FlexGrid>(f, "dg2");
				Assert.Equal(new object[] { "审计费", "律师费", "装修费" }, Enumerable.Range(1, 3).Select(r => dg2.Rows[r]["摘要"]));
				Ui.Raise(Ui.Field(f, "contextMenu2"), "OnPopup", EventArgs.Empty);
				Assert.StartsWith("序号\t日期\t凭证号数\t摘要\t支出\t备注\r\n1\t", Clipboard.GetText());
				Ui.Expect(Ui.Files(file));
				Ui.Get<MenuItem>(f, "menuItem4").PerformClick();
				Assert.Equal("律师费", Xls.Cell(file, 2, 3));
				Assert.Equal("6500.5", Xls.Cell(file, 2, 4));
			});
		}

		[Fact]
		public void CopiesAndExportsTheReportTree()
		{
			string file = Path.Combine(Path.GetTempPath(), "report-export.xls");
			File.Delete(file);
			Ui.Run(() =>
			{
				FinanceReport f = Open(1);
				Ui.Get<ComboBox>(f, "cboName").SelectedValue = "1";
				Aggregate(f, "利润表");
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				Ui.Raise(Ui.Field(f, "contextMenu1"), "OnPopup", EventArgs.Empty);
				// With report 1, the tree starts with 营业收入 at 150000.00 and has only the 本月数
				// amount column.
				Assert.StartsWith("序号\t项目名称\t本月数\r\n1\t营业收入\t150000.00\r\n", Clipboard.GetText());
				// Cancelling the save dialog writes no file.
				Ui.Expect(d => d.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick());
				Ui.Get<MenuItem>(f, "menuItem3").PerformClick();
				Assert.False(File.Exists(file));
				Ui.Expect(Ui.Files(file));
				Ui.Get<MenuItem>(f, "menuItem3").PerformClick();
				Assert.Equal("费用合计", Xls.Cell(file, 2, 1));
				Assert.Equal("5600", Xls.Cell(file, 2, 2));
			});
		}

		[Fact]
		public void DoubleClickingThePeopleRowOpensThePeopleOfTheMonth()
		{
			Ui.Run(() =>
			{
				FinanceReport f = Open(0);
				Ui.Get<Button>(f, "btnSearch").PerformClick();
				C1FlexGrid dg = Ui.Get<C1FlexGrid>(f, "dg");
				dg.Row = 1;
				Ui.Raise(dg, "OnDoubleClick", EventArgs.Empty);
				// Double-clicking row 1 of report type 0 opens FrmPeople for the picked month, and
				// its grid lists three people under the header.
				FrmPeople people = Application.OpenForms.OfType<FrmPeople>().Single();
				Assert.Equal(new DateTime(2009, 3, 1), people.date);
				C1FlexGrid grid = Ui.Get<C1FlexGrid>(people, "dg");
				Assert.Equal(new object[] { "张三", "李四", "钱七" }, Enumerable.Range(1, 3).Select(r => grid.Rows[r]["姓名"]));
				Assert.Equal(4, grid.Rows.Count);
			});
		}
	}
}
