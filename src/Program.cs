/*
 * Builds a main window with one menu of four items that open the function forms. Three items
 * create a new window on every click. The report item reuses one window through
 * FinanceReport.DefInstance and brings it to the front. Program.Main runs this window on a
 * single-threaded apartment thread and exits when it closes.
 */
using System;
using System.Windows.Forms;

namespace CWBB
{
	/// <summary>
	/// 财务报表模块的主窗口：菜单打开各功能窗体
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuFinance;
		internal System.Windows.Forms.MenuItem menuFinanceDF;
		internal System.Windows.Forms.MenuItem menuFinanceImport;
		internal System.Windows.Forms.MenuItem menuReportInitial;
		internal System.Windows.Forms.MenuItem menuFinanceReport;

		public MainForm()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuFinance = new System.Windows.Forms.MenuItem("财务报表");
			this.menuFinanceDF = new System.Windows.Forms.MenuItem("大额费用录入", new System.EventHandler(this.menuFinanceDF_Click));
			this.menuFinanceImport = new System.Windows.Forms.MenuItem("基础项目导入", new System.EventHandler(this.menuFinanceImport_Click));
			this.menuReportInitial = new System.Windows.Forms.MenuItem("财务报表项目初始设置", new System.EventHandler(this.menuReportInitial_Click));
			this.menuFinanceReport = new System.Windows.Forms.MenuItem("财务报表上报", new System.EventHandler(this.menuFinanceReport_Click));
			this.menuFinance.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuFinanceDF, this.menuFinanceImport, this.menuReportInitial, this.menuFinanceReport});
			this.mainMenu1.MenuItems.Add(this.menuFinance);
			this.ClientSize = new System.Drawing.Size(640, 400);
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// If the CompanyName key is missing, the value is null and the title ends after the
			// dash.
			this.Text = "财务报表 - " + Common.CompanyName;
		}

		private void menuFinanceDF_Click(object sender, System.EventArgs e)
		{
			// Each click opens another independent window.
			new FinanceDF().Show();
		}

		private void menuFinanceImport_Click(object sender, System.EventArgs e)
		{
			new FinanceImport().Show();
		}

		private void menuReportInitial_Click(object sender, System.EventArgs e)
		{
			new ReportInitial().Show();
		}

		private void menuFinanceReport_Click(object sender, System.EventArgs e)
		{
			// Activate brings an already open report window to the front instead of leaving it
			// behind others.
			FinanceReport.DefInstance.Show();
			FinanceReport.DefInstance.Activate();
		}
	}

	public class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for features such as the
		/// Clipboard.SetText call in gridToClip.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			// Returns when the main form closes, which ends the program.
			Application.Run(new MainForm());
		}
	}
}
