/*
 * Checks that the main menu opens each screen, that ModCommon maps dates to finance months, and
 * that Common.Data.ExecuteNonQueryMulti runs a batch as one transaction.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using TELLEVAN.CommonClass;
using Xunit;

namespace CWBB.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowMenuOpensEachScreen()
		{
			Ui.Run(() =>
			{
				MainForm main = new MainForm();
				main.Show();
				// A single DoEvents after the four clicks is enough for each screen to appear
				// exactly once, without any message box.
				foreach (string item in new[] { "menuFinanceDF", "menuFinanceImport", "menuReportInitial", "menuFinanceReport" })
					Ui.Get<MenuItem>(main, item).PerformClick();
				Application.DoEvents();
				Assert.Single(Application.OpenForms.OfType<FinanceDF>());
				Assert.Single(Application.OpenForms.OfType<FinanceImport>());
				Assert.Single(Application.OpenForms.OfType<ReportInitial>());
				Assert.Single(Application.OpenForms.OfType<FinanceReport>());
				Assert.Empty(Ui.Messages);
			});
		}

		[Fact]
		public void FinanceMonthEndsOnTheEndDay()
		{
			// With end day 25, 25 March stays in March, 26 March moves to April, and 31 December
			// 2009 rolls over to January 2010.
			Assert.Equal(new DateTime(2009, 3, 1), ModCommon.FinanceMonth(new DateTime(2009, 3, 25), 25));
			Assert.Equal(new DateTime(2009, 4, 1), ModCommon.FinanceMonth(new DateTime(2009, 3, 26), 25));
			Assert.Equal(new DateTime(2010, 1, 1), ModCommon.FinanceMonth(new DateTime(2009, 12, 31), 25));
		}

		[Fact]
		public void DefaultMonthsFollowTheSharedFinanceDays()
		{
			Ui.ResetDatabase();
			// With this parameter set to 31, the default end month is the current month and the
			// begin month is the one before it.
			Assert.True(Common.Data.ExecuteNonQuery("update 系统参数 set 参数值='31' where id=15"));
			DateTime thisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			Assert.Equal(thisMonth, ModCommon.ShouldShowFinanceEndDate);
			Assert.Equal(thisMonth.AddMonths(-1), ModCommon.ShouldShowFinanceBeginDate);
		}

		[Fact]
		public void ExecuteNonQueryMultiIsAllOrNothing()
		{
			Ui.ResetDatabase();
			string count = "select count(1) from sb_ASTDFA";
			string before = Common.Data.GetOneResult(count);
			ArrayList sql = new ArrayList();
			sql.Add("insert into sb_ASTDFA(DFA02,DFA03,DFA04,DFA05,DFA06,DFA80) values(1,'2009-3-1','X','x',1,'')");
			// This statement fails, so the call returns false. The unchanged count shows that the
			// first insert was rolled back too.
			sql.Add("insert into no_such_table values(1)");
			Assert.False(Common.Data.ExecuteNonQueryMulti(sql));
			Assert.Equal(before, Common.Data.GetOneResult(count));
			// With only the valid insert left, the batch commits and the count grows by one.
			sql.RemoveAt(1);
			Assert.True(Common.Data.ExecuteNonQueryMulti(sql));
			Assert.Equal((int.Parse(before) + 1).ToString(), Common.Data.GetOneResult(count));
		}
	}
}
