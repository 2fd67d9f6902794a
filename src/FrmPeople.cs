/*
 * Shows, in a read-only grid, the staff employed in the month given by date. The caller must set
 * date before the form loads. DefInstance reuses one open form and makes a new one after it is
 * disposed.
 */
using System;
using System.Windows.Forms;

namespace CWBB
{
	/// <summary>
	/// 某月在职人员
	/// </summary>
	public class FrmPeople : RalvaNixCommon.Form
	{
		private RalvaNixCommon.MyC1FlexGrid dg;
		private static FrmPeople defInstance;

		/// <summary>
		/// 月份（该月第一天）
		/// </summary>
		public DateTime date;

		public FrmPeople()
		{
			InitializeComponent();
		}

		public static FrmPeople DefInstance
		{
			get
			{
				if (defInstance == null || defInstance.IsDisposed)
					defInstance = new FrmPeople();
				return defInstance;
			}
		}

		private void InitializeComponent()
		{
			this.dg = new RalvaNixCommon.MyC1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			this.dg.AllowEditing = false;
			this.dg.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg.Name = "dg";
			this.dg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.dg);
			this.Name = "FrmPeople";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.FrmPeople_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);
		}

		private void FrmPeople_Load(object sender, System.EventArgs e)
		{
			this.Text = date.ToString("yyyy-M") + " 在职人员";
			// A person is listed if they joined before the first day of the next month and have no
			// leaving date or left on or after the month's first day. For March, joining on the
			// 31st counts, but leaving in February does not.
			dg.DataSource = Common.Data.GetDataTable("select RYA02 as 编号,RYA03 as 姓名,RYA04 as 入职日期,RYA05 as 离职日期 from sb_ASTRYA " +
				"where RYA04<@p0 and (RYA05 is null or RYA05>=@p1) order by RYA02", date.AddMonths(1), date);
			dg.Cols[0].Caption = "序号";
			// Row 0 is the header and column 0 is the fixed column, so the data rows are numbered
			// 1, 2, 3 … in that column.
			for (int i = 1; i < dg.Rows.Count; i++)
				dg.Rows[i][0] = i;
		}
	}
}
