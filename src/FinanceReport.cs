/*
 * A month-end finance reporting form: the user picks a report month and type, views one report's
 * item tree or a large-expense list from the local database, and runs two background jobs. One job
 * aggregates the chosen reports into the database; the other submits them to head office through a
 * web service. btnSum and btnUpload first ask the service, report by report, which ones may still
 * be sent, and list those that answer "3" in a checked list. The matching confirm button copies
 * month, type and the comma-joined report IDs into static fields, then starts the static Query or
 * Query2 with BeginInvoke. Each completion callback returns to the form's thread, restores the
 * controls and shows the worker's message string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace CWBB
{
	public class FinanceReport : RalvaNixCommon.Form
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private System.Windows.Forms.ComboBox cboType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSum;
		private System.Windows.Forms.Button btnUpload;
		private System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.PictureBox PictureBox2;
		private System.Windows.Forms.Button btnSearch;
		private RalvaNixCommon.MyC1FlexGrid dg;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnSearch2;
		private System.Windows.Forms.ComboBox cboName2;
		private RalvaNixCommon.MyC1FlexGrid dg2;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.ContextMenu contextMenu2;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		internal System.Windows.Forms.Panel Panel2;
		internal System.Windows.Forms.Button Button4;
		internal System.Windows.Forms.Button Button3;
		internal System.Windows.Forms.CheckedListBox CheckedListBox1;
		internal System.Windows.Forms.Panel panel3;
		internal System.Windows.Forms.Button button1;
		internal System.Windows.Forms.Button button2;
		internal System.Windows.Forms.CheckedListBox CheckedListBox2;

		/// <summary>
		/// Backing field of DefInstance; a form that has been closed and disposed is replaced on
		/// the next access.
		/// </summary>
		private static FinanceReport defInstance;
		private System.ComponentModel.Container components = null;
		static string m_strRate = "100.00";
		/// <summary>
		/// The delegates wrap the static workers so BeginInvoke can run them on a thread-pool
		/// thread; EndInvoke hands back the message string each worker returns.
		/// </summary>
		private delegate string m_ExecQuery();
		private delegate string m_ExecQuery2();
		private m_ExecQuery m_Query = new m_ExecQuery(Query);
		private m_ExecQuery2 m_Query2 = new m_ExecQuery2(Query2);
		private IAsyncResult iar;
		/// <summary>
		/// These statics are the only input the static workers see. They must be set on the form's
		/// thread before BeginInvoke, and they are shared by every instance of the form.
		/// </summary>
		private static DateTime m_strMonth;
		private static string m_ReportType;
		/// <summary>
		/// Comma-joined BBA01 values of the checked reports, for example "5,8"; empty when nothing
		/// was checked.
		/// </summary>
		private static string m_ReportID;

		public FinanceReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Default instance.
		/// </summary>
		public static FinanceReport DefInstance
		{
			get
			{
				if (defInstance == null || defInstance.IsDisposed)
					defInstance = new FinanceReport();
				return defInstance;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FinanceReport));
			this.label4 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.cboType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cboName = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnSearch2 = new System.Windows.Forms.Button();
			this.cboName2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSearch = new System.Windows.Forms.Button();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnUpload = new System.Windows.Forms.Button();
			this.btnSum = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.CheckedListBox2 = new System.Windows.Forms.CheckedListBox();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.Button4 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.CheckedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.dg2 = new RalvaNixCommon.MyC1FlexGrid();
			this.contextMenu2 = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.dg = new RalvaNixCommon.MyC1FlexGrid();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 17);
			this.label4.TabIndex = 14;
			this.label4.Text = "月    份";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "yyyy-MM";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(72, 5);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(72, 21);
			this.dateTimePicker1.TabIndex = 13;
			this.dateTimePicker1.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			// 
			// cboType
			// 
			this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboType.Location = new System.Drawing.Point(218, 6);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(121, 20);
			this.cboType.TabIndex = 17;
			this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(160, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 15;
			this.label1.Text = "报表类型";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 17);
			this.label2.TabIndex = 16;
			this.label2.Text = "报表名称";
			// 
			// cboName
			// 
			this.cboName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboName.Location = new System.Drawing.Point(72, 34);
			this.cboName.Name = "cboName";
			this.cboName.Size = new System.Drawing.Size(158, 20);
			this.cboName.TabIndex = 18;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnSearch2);
			this.panel1.Controls.Add(this.cboName2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.btnSearch);
			this.panel1.Controls.Add(this.PictureBox2);
			this.panel1.Controls.Add(this.btnUpload);
			this.panel1.Controls.Add(this.btnSum);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.cboType);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.dateTimePicker1);
			this.panel1.Controls.Add(this.cboName);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(864, 64);
			this.panel1.TabIndex = 19;
			// 
			// btnSearch2
			// 
			this.btnSearch2.Location = new System.Drawing.Point(607, 33);
			this.btnSearch2.Name = "btnSearch2";
			this.btnSearch2.Size = new System.Drawing.Size(97, 23);
			this.btnSearch2.TabIndex = 111;
			this.btnSearch2.Text = "查看";
			this.btnSearch2.Click += new System.EventHandler(this.btnSearch2_Click);
			// 
			// cboName2
			// 
			this.cboName2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboName2.Location = new System.Drawing.Point(437, 34);
			this.cboName2.Name = "cboName2";
			this.cboName2.Size = new System.Drawing.Size(158, 20);
			this.cboName2.TabIndex = 110;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(376, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 17);
			this.label3.TabIndex = 109;
			this.label3.Text = "大额费用";
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(240, 32);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(96, 23);
			this.btnSearch.TabIndex = 108;
			this.btnSearch.Text = "查看";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// PictureBox2
			// 
			this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
			this.PictureBox2.Location = new System.Drawing.Point(679, 10);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(144, 16);
			this.PictureBox2.TabIndex = 107;
			this.PictureBox2.TabStop = false;
			this.PictureBox2.Visible = false;
			// 
			// btnUpload
			// 
			this.btnUpload.Enabled = false;
			this.btnUpload.Location = new System.Drawing.Point(527, 6);
			this.btnUpload.Name = "btnUpload";
			this.btnUpload.Size = new System.Drawing.Size(144, 23);
			this.btnUpload.TabIndex = 20;
			this.btnUpload.Text = "递交总公司";
			this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
			// 
			// btnSum
			// 
			this.btnSum.Location = new System.Drawing.Point(378, 6);
			this.btnSum.Name = "btnSum";
			this.btnSum.Size = new System.Drawing.Size(140, 23);
			this.btnSum.TabIndex = 19;
			this.btnSum.Text = "汇总报表";
			this.btnSum.Click += new System.EventHandler(this.btnSum_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Controls.Add(this.Panel2);
			this.groupBox1.Controls.Add(this.dg2);
			this.groupBox1.Controls.Add(this.dg);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(864, 525);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "财务报表";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.button1);
			this.panel3.Controls.Add(this.button2);
			this.panel3.Controls.Add(this.CheckedListBox2);
			this.panel3.Location = new System.Drawing.Point(536, 16);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(168, 176);
			this.panel3.TabIndex = 114;
			this.panel3.Visible = false;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(96, 144);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(64, 24);
			this.button1.TabIndex = 2;
			this.button1.Text = "取消";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(8, 144);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(56, 24);
			this.button2.TabIndex = 1;
			this.button2.Text = "确认";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// CheckedListBox2
			// 
			this.CheckedListBox2.Location = new System.Drawing.Point(8, 8);
			this.CheckedListBox2.Name = "CheckedListBox2";
			this.CheckedListBox2.ScrollAlwaysVisible = true;
			this.CheckedListBox2.Size = new System.Drawing.Size(152, 132);
			this.CheckedListBox2.TabIndex = 0;
			// 
			// Panel2
			// 
			this.Panel2.Controls.Add(this.Button4);
			this.Panel2.Controls.Add(this.Button3);
			this.Panel2.Controls.Add(this.CheckedListBox1);
			this.Panel2.Location = new System.Drawing.Point(368, 16);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(168, 176);
			this.Panel2.TabIndex = 113;
			this.Panel2.Visible = false;
			// 
			// Button4
			// 
			this.Button4.Location = new System.Drawing.Point(96, 144);
			this.Button4.Name = "Button4";
			this.Button4.Size = new System.Drawing.Size(64, 24);
			this.Button4.TabIndex = 2;
			this.Button4.Text = "取消";
			this.Button4.Click += new System.EventHandler(this.Button4_Click);
			// 
			// Button3
			// 
			this.Button3.Location = new System.Drawing.Point(8, 144);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(56, 24);
			this.Button3.TabIndex = 1;
			this.Button3.Text = "确认";
			this.Button3.Click += new System.EventHandler(this.Button3_Click);
			// 
			// CheckedListBox1
			// 
			this.CheckedListBox1.Location = new System.Drawing.Point(8, 8);
			this.CheckedListBox1.Name = "CheckedListBox1";
			this.CheckedListBox1.ScrollAlwaysVisible = true;
			this.CheckedListBox1.Size = new System.Drawing.Size(152, 132);
			this.CheckedListBox1.TabIndex = 0;
			// 
			// dg2
			// 
			this.dg2.AllowEditing = false;
			this.dg2.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.dg2.ContextMenu = this.contextMenu2;
			this.dg2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg2.Location = new System.Drawing.Point(3, 17);
			this.dg2.Name = "dg2";
			this.dg2.Rows.DefaultSize = 18;
			this.dg2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.dg2.Size = new System.Drawing.Size(858, 505);
			this.dg2.TabIndex = 11;
			// 
			// contextMenu2
			// 
			this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem2,
																						 this.menuItem4});
			this.contextMenu2.Popup += new System.EventHandler(this.contextMenu2_Popup);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "复制";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "导出到Excel";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// dg
			// 
			this.dg.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.dg.ContextMenu = this.contextMenu1;
			this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dg.Location = new System.Drawing.Point(3, 17);
			this.dg.Name = "dg";
			this.dg.Rows.DefaultSize = 18;
			this.dg.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.dg.Size = new System.Drawing.Size(858, 505);
			this.dg.TabIndex = 10;
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem1,
																						 this.menuItem3});
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "复制";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "导出到Excel";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// FinanceReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(864, 589);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Name = "FinanceReport";
			this.Text = "财务报表上报";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FinanceReport_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// cboType gets two fixed rows, codes 1 and 0. Binding the data source selects the first
		/// row, which raises SelectedIndexChanged and fills both report lists for that type.
		/// </summary>
		private void FinanceReport_Load(object sender, System.EventArgs e)
		{
			string strSQL = "select 1 as [code],'集团公司报表' as [name] union all select 0 as [code],'总公司报表' as [name]";
			cboType.DisplayMember = "name";
			cboType.ValueMember = "code";
			cboType.DataSource = Common.Data.GetDataTable(strSQL);

			dateTimePicker1.Value = TELLEVAN.CommonClass.ModCommon.ShouldShowFinanceEndDate;
		}

		private void cboType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Lists the reports of the chosen type with BBA90=0 and BBA91=1, shown as name plus
			// bracketed code: BBA03 "A" with BBA02 "01" displays "A[01]". SelectedValue is BBA01.
			string strSQL = "select [BBA01],[BBA03] + '['+[BBA02]+']' as BBA03 from sb_ASTBBA where BBA04='"+cboType.SelectedValue +"' and BBA90=0 and BBA91=1";
			cboName.DisplayMember = "BBA03";
			cboName.ValueMember = "BBA01";
			cboName.DataSource = Common.Data.GetDataTable(strSQL);

			// The large-expense items of the same type come from sb_ASTBBB in the same name[code]
			// form. Their BBB01 value is what btnSearch2 filters FBB02 by.
			strSQL = "select [BBB01] as BBB01,[BBB03] + '['+[BBB02]+']' as BBB03 from sb_ASTBBB where BBB04='"+cboType.SelectedValue +"' and BBB90=0 and BBB91=1";
			cboName2.DisplayMember = "BBB03";
			cboName2.ValueMember = "BBB01";
			cboName2.DataSource = Common.Data.GetDataTable(strSQL);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// dg and dg2 both fill the group box, so only one is made visible at a time. InitC1Style
		/// must run before LoadData: it cuts the grid back to its header row and sets the column
		/// count that FillChildGrid writes into.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			if(cboName.Text == "") return;

			dg2.Visible=false;
			dg.Visible=true;

			InitC1Style();
			LoadData();

			addSequenceC1(dg);

			for(int i=0;i<dg.Cols.Count;i++)
			{
				dg.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
			}

			// Column 0 holds the sequence number and columns 6 onward hold the amounts, so those
			// are right-aligned. Columns 1 to 5 are the hidden IDs, the codes, the tree name and
			// the fetch method.
			dg.Cols[0].TextAlign = TextAlignEnum.RightCenter;
			for(int i=6;i<dg.Cols.Count;++i)
			{
				dg.Cols[i].TextAlign = TextAlignEnum.RightCenter;
			}
		}

		/// <summary>
		/// Builds the header row. Columns 1 to 5 are fixed; one amount column is added for each
		/// value column the report defines.
		/// </summary>
		private void InitC1Style()
		{
			dg.Rows.Count = 1;
			dg[0,1] = "ID";
			dg[0,2] = "项目编号";
			dg[0,3] = "父项目编号";
			dg[0,4] = "项目名称";
			dg[0,5] = "获取方式";

			// Each XMA05 value, in XMA04 order, becomes a header from column 6 on. FillChildGrid
			// reads the same values as column names of the stored-procedure result, so the two
			// must match.
			string strSQLs = "select [XMA05] as XMA05 from sb_ASTXMA where XMA02='" + cboName.SelectedValue + "' and XMA06=0 and XMA90=0 and XMA91=1 order by XMA04";

			DataTable dtTemp = new DataTable();
			dtTemp = Common.Data.GetDataTable(strSQLs);
			// With no rows a single "本月数" column is used. With three rows the count is 3 + 6 = 9,
			// and headers go into columns 6, 7 and 8.
			if(dtTemp.Rows.Count ==0)
			{
				dg.Cols.Count =7;
				dg[0,6] = "本月数";
			}
			else
			{
				dg.Cols.Count = dtTemp.Rows.Count + 6;
			}
			for(int i=0;i<dtTemp.Rows.Count;++i)
			{
				dg[0,i+6] = dtTemp.Rows[i][0];
			}

			dg.Styles.Normal.TextAlign =TextAlignEnum.LeftCenter;


			dg.AllowSorting = AllowSortingEnum.None;
			dg.AllowEditing = false;
			// The tree lines and expand symbols are drawn in the item-name column, column 4.
			dg.Tree.Column = 4;
			dg.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols |
				                 TreeStyleFlags.Leaf;
			dg.Tree.LineColor = System.Drawing.Color.DarkBlue;
			// FillChildGrid looks these styles up by the names "Blue" and "Red" when colouring
			// rows.
			CellStyle cs = dg.Styles.Add("Blue");
			cs.ForeColor = Color.Blue;
			CellStyle csTemp = dg.Styles.Add("Red");
			csTemp.ForeColor = Color.Red;
			// The hidden columns stay in the grid because later code reads them. Column 1 (ID) is
			// used by the double-click and the red check, and column 5 by the blue style.
			dg.Cols[1].Visible =false;
			dg.Cols[2].Visible =false;
			dg.Cols[3].Visible =false;
			dg.Cols[5].Visible =false;

			dg.AutoSizeRows();
			dg.AutoSizeCols();

		}

		/// <summary>
		/// Row 0 is the header, so data rows get 1 to Rows.Count-1. A grid with Rows.Count 4 gets
		/// 1, 2 and 3. At least one fixed column is forced so column 0 can act as the sequence
		/// column.
		/// </summary>
		private void addSequenceC1(RalvaNixCommon.MyC1FlexGrid theC1)
		{
			if(theC1.Cols.Fixed <= 0){theC1.Cols.Fixed = 1;}
			theC1[0,0]="序号"	;
			theC1.Cols[0].Width=28;

			for (int i=1;i<theC1.Rows.Count;i++)
			{
				theC1.Rows[i][0] = i;
			}
		}

		private void LoadData()
		{
			try
			{
				Node nd = null;
				string strTemp= "";
				DataTable rs = new DataTable();
				// The month goes to the procedure as the first day, year then unpadded month, like
				// "Y-3-1" for March. The report is the BBA01 of cboName.
				strTemp = "HD_sp_GetFinanceSumData @p_Report = " + this.cboName.SelectedValue + " " +
					" ,@p_Month = '" + this.dateTimePicker1.Value.ToString("yyyy-M") +	"-1'" ;
				rs = Common.Data.GetDataTable(strTemp);

				// A parent of -1 starts the tree at the rows whose parent code is null.
				FillChildGrid(rs,-1,nd);
			}
			catch(Exception ex){MessageBox.Show(ex.Source + ":" +  ex.Message);}
			// These run even after a failed load, because the catch above only shows the message.
			dg.Cols[1].Visible =false;
			dg.Cols[2].Visible =false;
			dg.Cols[3].Visible =false;
			dg.Cols[5].Visible =false;
			dg.AutoSizeRows();
			dg.AutoSizeCols();
		}


		/// <summary>
		/// Builds the tree depth first. It takes the children of one parent ordered by 项目编号, adds
		/// each as a row and recurses with that row's ID right away. Each subtree therefore sits
		/// directly below its parent row, and the recursion stops at rows that have no children.
		/// </summary>
		private void FillChildGrid(DataTable dt,decimal bumenid,Node nd)//显示树型图 
		{
			int i=0;
			string strTemp = "";
			DataRow[] dr;
			if(bumenid == -1)
			{
				dr = dt.Select("父项目编号 is null","项目编号");
			}
			else
			{
				// Children are the rows whose 父项目编号 equals the parent's ID value.
				dr = dt.Select("父项目编号="+bumenid,"项目编号");
			}
			if(dr!=null)
			{
				for(i=0;i<dr.Length;i++)
				{
					Row row = dg.Rows.Add ();
					row[1]=dr[i]["ID"];
					row[2] = dr[i]["项目编号"];
					row[3] = dr[i]["父项目编号"];
					row[4] = dr[i]["项目名称"];
					row[5] = dr[i]["获取方式"];

					// The value-column list is read again for every row. Its order matches the
					// headers InitC1Style wrote as long as the table is unchanged between the two
					// reads.
					string strSQLs = "select [XMA05] as XMA05 from sb_ASTXMA where XMA02='" + cboName.SelectedValue + "' and XMA06=0 and XMA90=0 and XMA91=1 order by XMA04";
					DataTable dtTemp = new DataTable();
					dtTemp = Common.Data.GetDataTable(strSQLs);
					if(dtTemp.Rows.Count ==0)
					{
						row[6] = dr[i]["本月数"];
					}
					else
					{
						for(int j=0;j<dtTemp.Rows.Count;++j)
						{
							strTemp = dtTemp.Rows[j][0].ToString() ;
							row[j+6] = dr[i][strTemp];
						}
					}


					// Node level sets the indentation: a root is 0, its child 1 and a grandchild
					// 2, always one more than the parent node passed in.
					row.IsNode = true;
					Node nd2 = row.Node;
					if(nd == null)
					{
						nd2.Level=0;
					}
					else 
					{
						nd2.Level = nd.Level+1;
					}
					// Rows whose 获取方式 is "1" are shown in blue.
					if(row[5].ToString() == "1")
					{
						row.Style = dg.Styles["Blue"];
					}
					try
					{
						// The amount of the row with ID 4485 is compared with a sum of FBA05 for
						// the month, where FBA02=2, FBA03 is 1403 or 1405 and FBA04=4589. If they
						// differ the row turns red. Conversion or query errors are swallowed, and
						// the row keeps its style.
						if(row[1].ToString() == "4485")
						{
							decimal decTemp = Convert.ToDecimal(row[6]);
							string strTemp2;
							strTemp2 = "select sum(FBA05) from sb_ASTFBA INNER JOIN  so_CWRptLog ON sb_ASTFBA.FBA06 = so_CWRptLog.[ID]";
							strTemp2 = strTemp2 + " where dMonth = '" + this.dateTimePicker1.Value.ToString("yyyy-M") + "-1' and FBA02 = 2 and (FBA03 = 1403 or FBA03 = 1405) and FBA04=4589";
							decimal decTemp2 = Convert.ToDecimal(Common.Data.GetOneResult(strTemp2));
							if(decTemp != decTemp2)
								row.Style = dg.Styles["Red"];
						}
					}
					catch
					{
					}
					FillChildGrid(dt,Convert.ToDecimal(dr[i]["ID"].ToString()),nd2);//方法自身的递归调用 
				}
			}
		}

		/// <summary>
		/// Month and type are saved here, and Button3 reuses them for the aggregation. So the panel
		/// it confirms always reflects the month and type of the last btnSum click.
		/// </summary>
		private void btnSum_Click(object sender, System.EventArgs e)
		{
			m_strMonth = dateTimePicker1.Value;
			m_ReportType = cboType.SelectedValue.ToString();

			
			CWBB.RallaLia_LanService.RallaLia_LanService wsync;
			string strWebService1 = "";
			string strWebService2="";
			string strWebService3="";
			string strWebService4="";
			bool IsDirectConnectToHost=true;
			try
			{
				// System parameter 10 is the local web-service address, and an empty value stops
				// here. Parameters 11 to 13 are the remote settings passed on in each call.
				strWebService1 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=10");
				
				if (strWebService1==null || strWebService1.Trim().Length==0)
				{
					MessageBox.Show("请先设置本地Web服务的IP地址");
					return;
				}
				wsync = new CWBB.RallaLia_LanService.RallaLia_LanService(strWebService1);
			}
			catch(Exception e1)
			{
				MessageBox.Show("本地Web服务初始化失败。"+ e1.Source + ":" + e1.Message);
				return;
			}
			if (wsync==null)
			{
				MessageBox.Show("本地Web服务初始化失败");
				return;
			}


			// Ten minutes, in milliseconds, for each web-service call.
			wsync.Timeout=600000;
			wsync.Credentials = System.Net.CredentialCache.DefaultCredentials;
			string outPrint="";
			try
			{
				strWebService2 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=11");
				strWebService3 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=12");
				strWebService4 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=13");
				
				// Only the exact value "0" means false; anything else, including null, means true.
				IsDirectConnectToHost=(Common.Data.GetOneResult("select [参数值] from dbo.[系统参数] where id=18")=="0"?false:true);


				if (strWebService2==null || strWebService2.Trim().Length==0)
				{
					MessageBox.Show("请先设置远程Web服务的IP地址");
					return;
				}

				string reportID="";
				string strSQLTemp;
				strSQLTemp = "select BBA01,BBA03 from sb_ASTBBA where BBA04=" + m_ReportType;
				DataTable rsTemp = new DataTable();
				rsTemp = Common.Data.GetDataTable(strSQLTemp);

				// Each report of the type is checked on its own. "-1" ends everything with a login
				// message, and only reports answering "3" are collected. If 5 and 8 answer "3",
				// reportID becomes "5,8".
				for(int i=0;i<rsTemp.Rows.Count;++i)
				{
					outPrint = wsync.SelectData3(m_ReportType,m_strMonth.ToString("yyyy-M-1"), Common.CompanyName, strWebService2,strWebService3,strWebService4,strWebService2,strWebService3,strWebService4,rsTemp.Rows[i][0].ToString());
					if (outPrint=="-1")	//登录失败
					{
						MessageBox.Show("远程服务器登录失败");
						return;
					}
					else if (outPrint=="3")
					{
						if(reportID=="")	reportID = rsTemp.Rows[i][0].ToString();
						else reportID = reportID+","+rsTemp.Rows[i][0].ToString();
					}
				}
				if(reportID!="")
				{
					// The collected IDs are split back in SQL so only those reports are listed.
					// Their BBA01 values are the values the confirm button collects.
					strSQLTemp = "select BBA01,BBA03 from sb_ASTBBA where BBA04=" + m_ReportType + " and BBA01 in (select [SubString] from dbo.YCH_fn_Split('" + reportID + "',','))";
					rsTemp = Common.Data.GetDataTable(strSQLTemp);
					this.CheckedListBox1.DataSource = rsTemp;
					this.CheckedListBox1.ValueMember = "BBA01";
					this.CheckedListBox1.DisplayMember = "BBA03";
					this.Panel2.Visible = true;
				}
				else
				{
					Panel2.Visible = false;
					MessageBox.Show("此类型报表已经全部上报！");
				}
			} 
			catch (Exception E1)
			{
				MessageBox.Show("远程WebService调用时出现错误。"+ E1.Source + ":" + E1.Message);
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread and reads only the static fields. It returns "汇总完毕！" only
		/// when every procedure reports success, and Query_Complete compares against that exact
		/// text.
		/// </summary>
		private static string Query()
		{
			try
			{
				string strSQL = "";
				// The compute window runs from the begin day of the previous month to the end day
				// of this month. With begin "26" and end "25", month Y-6 gives Y-5-26 to Y-6-25.
				DateTime datetime1 = DateTime.Parse(m_strMonth.AddMonths(-1).ToString("yyyy-M")+"-" + TELLEVAN.CommonClass.ModCommon.strFinanceBeginDate);
				DateTime datetime2 = DateTime.Parse(m_strMonth.ToString("yyyy-M")+"-" + TELLEVAN.CommonClass.ModCommon.strFinanceEndDate);
				DateTime nowdate = DateTime.Parse(m_strMonth.ToString("yyyy-M")+"-1");
				// From the 2010-1-1 month on, HD_sp_ComputeBE must succeed before
				// HD_sp_GetFinanceData2 runs. Earlier months run only the second procedure.
				if(nowdate>=DateTime.Parse("2010-1-1"))
				{
					strSQL = "HD_sp_ComputeBE  @p_month='" + nowdate.ToString("yyyy-M-1") +
						"',@p_TimeBegin='" + datetime1 +
						"',@p_TimeEnd='" + datetime2 +
						"',@p_hl='" + m_strRate + "'";
					if(Common.Data.ExecuteNonQuery(strSQL))
					{
						// HD_sp_GetFinanceData2 uses the calendar month, from its first day to the
						// first day of the next month. AddMonths carries December into January of
						// the next year.
						datetime1 = DateTime.Parse(m_strMonth.ToString("yyyy-M") + "-1 00:00:00");
						datetime2 = DateTime.Parse(m_strMonth.AddMonths(1).ToString("yyyy-M") + "-1 00:00:00");
						strSQL = "HD_sp_GetFinanceData2 @p_ReportType=" + m_ReportType;
						strSQL = strSQL + ",@p_Month='" + nowdate.ToString("yyyy-M-1") + "'";
						strSQL = strSQL + ",@p_Person=" + Common.CurrentPersonCode;
						strSQL = strSQL + ",@p_TimeBegin='" + datetime1 + "'";
						strSQL = strSQL + ",@p_TimeEnd='" + datetime2 + "'";
						strSQL = strSQL + ",@p_hl='" + m_strRate + "'";
						strSQL = strSQL + ",@p_ReportID='" + m_ReportID + "'";
						if(!Common.Data.ExecuteNonQuery(strSQL))
						{
							return "报表汇总未成功！";
						}
					}
					else
					{
						return "报表汇总未成功！";
					}
				}
				else
				{
					datetime1 = DateTime.Parse(m_strMonth.ToString("yyyy-M") + "-1 00:00:00");
					datetime2 = DateTime.Parse(m_strMonth.AddMonths(1).ToString("yyyy-M") + "-1 00:00:00");
					strSQL = "HD_sp_GetFinanceData2 @p_ReportType=" + m_ReportType;
					strSQL = strSQL + ",@p_Month='" + nowdate.ToString("yyyy-M-1") + "'";
					strSQL = strSQL + ",@p_Person=" + Common.CurrentPersonCode;
					strSQL = strSQL + ",@p_TimeBegin='" + datetime1 + "'";
					strSQL = strSQL + ",@p_TimeEnd='" + datetime2 + "'";
					strSQL = strSQL + ",@p_hl='" + m_strRate + "'";
					strSQL = strSQL + ",@p_ReportID='" + m_ReportID + "'";
					if(!Common.Data.ExecuteNonQuery(strSQL))
					{
						return "报表汇总未成功！";
					}
				}
			}
			catch(Exception e){return "报表汇总未成功," + e.Source + ":" + e.Message;}
			return "汇总完毕！";
		}

		private void Query_Complete(IAsyncResult ia)
		{
			// EndInvoke ends the call of this callback's argument, so a second aggregation started
			// meanwhile is ended by its own callback; the callback comes on a thread-pool thread and
			// is handed to the form's thread, since under Mono a message box left open on a pool
			// thread stalls the web-service calls that follow.
			if (InvokeRequired) { BeginInvoke(new AsyncCallback(Query_Complete), ia); return; }
			string strResult = m_Query.EndInvoke(ia);
			this.PictureBox2.Visible = false;
			this.btnSum.Enabled = true;
			this.btnSearch.Enabled = true;
			this.Cursor = Cursors.Default;
			Panel2.Visible = false;
			// Upload is offered only after an aggregation that returned the exact success text.
			if(strResult=="汇总完毕！")
			{
				this.btnUpload.Enabled = true;
			}
			MessageBox.Show(strResult);

		}

		/// <summary>
		/// Runs the same availability check as btnSum, but fills CheckedListBox2 and panel3.
		/// button2 then starts the submit.
		/// </summary>
		private void btnUpload_Click(object sender, System.EventArgs e)
		{
			m_strMonth = dateTimePicker1.Value;
			m_ReportType = cboType.SelectedValue.ToString();
			CWBB.RallaLia_LanService.RallaLia_LanService wsync;
			string strWebService1 = "";
			string strWebService2="";
			string strWebService3="";
			string strWebService4="";
			bool IsDirectConnectToHost=true;
			try
			{
				strWebService1 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=10");
				
				if (strWebService1==null || strWebService1.Trim().Length==0)
				{
					MessageBox.Show("请先设置本地Web服务的IP地址");
					return;
				}
				wsync = new CWBB.RallaLia_LanService.RallaLia_LanService(strWebService1);
			}
			catch(Exception e1)
			{
				MessageBox.Show("本地Web服务初始化失败。"+ e1.Source + ":" + e1.Message);
				return;
			}
			if (wsync==null)
			{
				MessageBox.Show("本地Web服务初始化失败");
				return;
			}


			wsync.Timeout=600000;
			wsync.Credentials = System.Net.CredentialCache.DefaultCredentials;
			string outPrint="";
			try
			{
				strWebService2 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=11");
				strWebService3 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=12");
				strWebService4 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=13");
				
				IsDirectConnectToHost=(Common.Data.GetOneResult("select [参数值] from [系统参数] where id=18")=="0"?false:true);


				if (strWebService2==null || strWebService2.Trim().Length==0)
				{
					MessageBox.Show("请先设置远程Web服务的IP地址");
					return;
				}

				string reportID="";
				string strSQLTemp;
				strSQLTemp = "select BBA01,BBA03 from sb_ASTBBA where BBA04=" + m_ReportType;
				DataTable rsTemp = new DataTable();
				rsTemp = Common.Data.GetDataTable(strSQLTemp);

				for(int i=0;i<rsTemp.Rows.Count;++i)
				{
					outPrint = wsync.SelectData3(m_ReportType,m_strMonth.ToString("yyyy-M-1"), Common.CompanyName, strWebService2,strWebService3,strWebService4,strWebService2,strWebService3,strWebService4,rsTemp.Rows[i][0].ToString());
					if (outPrint=="-1")	//登录失败
					{
						MessageBox.Show("远程服务器登录失败");
						return;
					}
					else if (outPrint=="3")
					{
						if(reportID=="")	reportID = rsTemp.Rows[i][0].ToString();
						else reportID = reportID+","+rsTemp.Rows[i][0].ToString();
					}
				}
				if(reportID!="")
				{
					strSQLTemp = "select BBA01,BBA03 from sb_ASTBBA where BBA04=" + m_ReportType + " and BBA01 in (select [SubString] from dbo.YCH_fn_Split('" + reportID + "',','))";
					rsTemp = Common.Data.GetDataTable(strSQLTemp);
					this.CheckedListBox2.DataSource = rsTemp;
					this.CheckedListBox2.ValueMember = "BBA01";
					this.CheckedListBox2.DisplayMember = "BBA03";
					this.panel3.Visible = true;
				}
				else
				{
					panel3.Visible = false;
					MessageBox.Show("此类型报表已经全部上报！");
				}
			} 
			catch (Exception E1)
			{
				MessageBox.Show("远程WebService调用时出现错误。"+ E1.Source + ":" + E1.Message);
			}
		}

		/// <summary>
		/// Wraps the DataSet in a DataSetSurrogate and binary-serializes it to a byte array, which
		/// SubmitReport2 takes. Any error is thrown on to the caller.
		/// </summary>
		public static byte[] covertDsToByte(DataSet ds)
		{
			byte[] myArr = null;
			try
			{	
				DataSetSurrogate myDSS = new DataSetSurrogate(ds);
				System.IO.MemoryStream ms = new MemoryStream();
				System.Runtime.Serialization.IFormatter formattre = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				formattre.Serialize(ms,myDSS); //BinaryFormatter 二进制格式的串化 
				myArr = ms.ToArray();

				ms.Close();
			}
			catch(Exception e)
			{
				throw e;
			}
			return myArr;
		}

		/// <summary>
		/// Runs on a thread-pool thread. It checks every selected report again, collects the
		/// month's data into a DataSet and sends it. The returned text is shown as is, and
		/// Query_Complete2 reads it.
		/// </summary>
		private static string Query2()
		{
			try
			{
				DateTime nowdate = DateTime.Parse(m_strMonth.ToString("yyyy-M")+"-1");
				CWBB.RallaLia_LanService.RallaLia_LanService wsync;
				string strWebService1 = "";
				string strWebService2="";
				string strWebService3="";
				string strWebService4="";
				bool IsDirectConnectToHost=true;
				try
				{
					strWebService1 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=10");
				
					if (strWebService1==null || strWebService1.Trim().Length==0)
					{
						return "请先设置本地Web服务的IP地址";
					}
					wsync = new CWBB.RallaLia_LanService.RallaLia_LanService(strWebService1);
				}
				catch(Exception e1)
				{
					return "本地Web服务初始化失败。"+ e1.Source + ":" + e1.Message;
				}
				if (wsync==null)
				{
					return "本地Web服务初始化失败";
				}


				wsync.Timeout=600000;
				wsync.Credentials = System.Net.CredentialCache.DefaultCredentials;
				string outPrint="";
				try
				{
					strWebService2 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=11");
					strWebService3 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=12");
					strWebService4 = Common.Data.GetOneResult("select [参数值] from [系统参数] where [id]=13");
				
					IsDirectConnectToHost=(Common.Data.GetOneResult("select [参数值] from [系统参数] where id=18")=="0"?false:true);


					if (strWebService2==null || strWebService2.Trim().Length==0)
					{
						return "请先设置远程Web服务的IP地址";
					}
					// With nothing checked, m_ReportID is "" and Split gives one empty string, so
					// one check is made with an empty ID.
					string[] arrRptID = m_ReportID.Split(',');
					for(int i=0;i<arrRptID.Length;i++)
					{
						outPrint = wsync.SelectData3(m_ReportType,nowdate.ToString("yyyy-M-1"), Common.CompanyName, strWebService2,strWebService3,strWebService4,strWebService2,strWebService3,strWebService4,arrRptID[i]);
						if (outPrint=="-1")	//登录失败
						{
							return "远程服务器登录失败";
						}
						else if (outPrint!="3")
						{
							string t_bba03 = Common.Data.GetOneResult("select BBA03 from sb_ASTBBA where BBA01="+arrRptID[i]);
							return nowdate.ToString("yyyy-M-1")+"月份的"+t_bba03+"已经报过，不能再次上报。";
						}
					}
				} 
				catch (Exception E1)
				{
					return "远程WebService调用时出现错误。"+ E1.Source + ":" + E1.Message;
				}

				DataSet ds = new DataSet();
				string strSQL = "SELECT sb_ASTFBA.FBA02,sb_ASTFBA.FBA03, sb_ASTFBA.FBA04,sb_ASTFBA.FBA05 FROM sb_ASTFBA INNER JOIN so_CWRptLog ON sb_ASTFBA.FBA06 = so_CWRptLog.ID";
				strSQL = strSQL + " where so_CWRptLog.dMonth = '" + nowdate.ToString("yyyy-M-1") + 
					"' and so_CWRptLog.iType=" + m_ReportType;
				strSQL = strSQL + " and so_CWRptLog.cFree1 in (select [SubString] from dbo.YCH_fn_Split('" + m_ReportID + "',','))";
				DataTable dttemp = Common.Data.GetDataTable(strSQL);
				// All four tables are added only when the first query returned a table. Otherwise
				// the set stays empty and the method ends with the generic failure text.
				if(dttemp!=null)
				{
					dttemp.TableName = "财务报表";
					ds.Tables.Add(dttemp.Copy());
					// A one-row table tells the receiver which month, type and report IDs the data
					// belongs to.
					DataTable dt_RptLog = new DataTable("报表记录");
					dt_RptLog.Columns.Add("月份", System.Type.GetType("System.String"));
					dt_RptLog.Columns.Add("类型", System.Type.GetType("System.Int32"));
					dt_RptLog.Columns.Add("报表ID", System.Type.GetType("System.String"));
					DataRow dr = dt_RptLog.NewRow();
					dr["月份"]=nowdate.ToString("yyyy-M-1");
					dr["类型"]=m_ReportType;
					dr["报表ID"]=m_ReportID;
					dt_RptLog.Rows.Add(dr);
					ds.Tables.Add(dt_RptLog);

					// Base elements dated this month or carrying no date are sent along.
					strSQL = "SELECT BEB02,BEB04 FROM sb_ASTBEB where BEB03='"+nowdate.ToString("yyyy-M-1")+"' or BEB03 is null";
					dttemp = Common.Data.GetDataTable(strSQL);
					dttemp.TableName = "基础元素";
					ds.Tables.Add(dttemp.Copy());
					strSQL = "SELECT FBB02,FBB03,FBB04,FBB05,FBB06,FBB80 FROM sb_ASTFBB INNER JOIN so_CWRptLog ON FBB07 = ID";
					strSQL = strSQL + " where dMonth = '" + nowdate.ToString("yyyy-M-1") + 
						"' and iType=" + m_ReportType;
					strSQL = strSQL + " and so_CWRptLog.cFree1 in (select [SubString] from dbo.YCH_fn_Split('" + m_ReportID + "',','))";
					dttemp = Common.Data.GetDataTable(strSQL);
					dttemp.TableName = "大额费用";
					ds.Tables.Add(dttemp.Copy());
				}

				if(ds.Tables.Count!=0)
				{
					string str="";
					byte[] rsA = null;
					try
					{
						// Parameter 18 chooses the transport: serialized bytes through
						// SubmitReport2, or the DataSet itself through SerData2.
						if(IsDirectConnectToHost)
						{
							rsA = covertDsToByte(ds);
							str = wsync.SubmitReport2(strWebService3, strWebService4, Common.CompanyName, rsA,strWebService2);
						}
						else
						{                                                                                                                                                                                  
							str = wsync.SerData2(strWebService3, strWebService4, Common.CompanyName, ds, strWebService2);
						}
					}
					catch(Exception E1)
					{
						return "远程WebService调用时出现错误。"+ E1.Source + ":" + E1.Message;
					}
					// "-4" is turned into a login message. Any other answer except "提交成功" is
					// returned unchanged for the message box.
					if(str=="-4")
					{
						return "用户登录失败";
					}
					else if (str=="提交成功")
					{
						ArrayList alSQLTemp = new ArrayList();
						// After head office accepts the submit, the log rows of this type and month
						// of the selected reports are marked as submitted.
						alSQLTemp.Add("update so_CWRptLog set iStatus=1 where iType="+m_ReportType+
							"and dMonth='"+nowdate.ToString("yyyy-M-1")+"'"+
							" and cFree1 in (select [SubString] from dbo.YCH_fn_Split('" + m_ReportID + "',','))");
						Common.Data.ExecuteNonQueryMulti(alSQLTemp);
					}
					return str;
				}
			}
			catch(Exception e){return "提交财务报表未成功," + e.Source + ":" + e.Message;}
			// Nothing was sent when the month's data could not be read.
			return "提交财务报表未成功！";
		}

		private void Query_Complete2(IAsyncResult ia)
		{
			// EndInvoke ends the call of this callback's argument, so a second submit started
			// meanwhile is ended by its own callback. The callback comes on a thread-pool thread
			// and is handed to the form's thread, which owns the controls it touches.
			if (InvokeRequired) { BeginInvoke(new AsyncCallback(Query_Complete2), ia); return; }
			string strResult = m_Query2.EndInvoke(ia);
			this.PictureBox2.Visible = false;
			// The month picker was locked by button2 so the month could not change during the
			// submit; it is unlocked here.
			this.dateTimePicker1.Enabled = true;
			this.btnSum.Enabled = true;
			this.btnSearch.Enabled = true;
			this.Cursor = Cursors.Default;
			this.panel3.Visible = false;
			// Query2 returns head office's answer "提交成功" when the submit was stored.
			if(strResult=="提交成功") this.btnUpload.Enabled = false;
			else this.btnUpload.Enabled = true;
			MessageBox.Show(strResult);

		}


		/// <summary>
		/// Lists the large-expense lines of the chosen item for the month, ordered by FBB03, then
		/// numbers the rows.
		/// </summary>
		private void btnSearch2_Click(object sender, System.EventArgs e)
		{
			if(cboName2.Text == "") return;
			dg.Visible=false;
			dg2.Visible=true;
			string sDateTemp = dateTimePicker1.Value.ToString("yyyy-M")+"-1";

			string BBB01ID,strSQL;
			try
			{
				BBB01ID = cboName2.SelectedValue.ToString();
				strSQL = "select FBB03 as 日期,FBB04 as 凭证号数,FBB05 as 摘要,FBB06 as 支出,FBB80 as 备注 from sb_ASTFBB inner join so_CWRptLog on [FBB07]=[ID] where dMonth='" + sDateTemp + "' and FBB02=" +BBB01ID + " order by FBB03";
				dg2.DataSource = Common.Data.GetDataTable(strSQL);
				addSequenceC1(dg2);
                dg2.Cols[0].TextAlign = TextAlignEnum.RightCenter;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Source + ":" +  ex.Message);
			}
		}

        /// <summary>
        /// menuItem1 has no Click handler; the grid is copied to the clipboard when the menu opens,
        /// and only if it holds a row besides the header.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            if (dg.Rows.Count > 1)
                TELLEVAN.CommonClass.toolsfrm.gridToClip(dg);
        }

        private void contextMenu2_Popup(object sender, System.EventArgs e)
        {
            if (dg2.Rows.Count > 1)
                TELLEVAN.CommonClass.toolsfrm.gridToClip(dg2);
        }

        /// <summary>
        /// IncludeFixedCells writes the header row and the sequence column into the sheet as well.
        /// </summary>
        private void InExcel1()
        {
            System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = ".xls";
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            string strFileName = dlg.FileName;
            dg.SaveExcel(strFileName, "Sheet1", FileFlags.IncludeFixedCells);

        }

        private void InExcel2()
        {
            System.Windows.Forms.SaveFileDialog dlg = new SaveFileDialog();
            dlg.AddExtension = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = ".xls";
            dlg.Filter = "Excel文件(*.xls)|*.xls";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            string strFileName = dlg.FileName;
            dg2.SaveExcel(strFileName, "Sheet1", FileFlags.IncludeFixedCells);

        }

        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            InExcel1();
        }

        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            InExcel2();
        }

		/// <summary>
		/// Locks the buttons and shows the busy picture until Query_Complete restores them. The
		/// month and type used are the ones btnSum saved.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			this.PictureBox2.Visible = true;
			this.btnSum.Enabled = false;
			this.btnUpload.Enabled = false;
			this.btnSearch.Enabled = false;
			this.Cursor = Cursors.WaitCursor;
			// The rate comes from sb_HL for the month's first day; isnull turns a null rate into
			// 100.
			string strTemp = "select isnull(汇率,100) from sb_HL where 报表日期 = '" + m_strMonth.ToString("yyyy-M-1") + "'";
			m_strRate = Common.Data.GetOneResult(strTemp);
			// An empty result falls back to "100".
			if(m_strRate=="") m_strRate = "100";
			m_ReportID = "";
			for(int i = 0 ; i < this.CheckedListBox1.CheckedItems.Count ; ++i)
			{
				DataRowView dr = (DataRowView)CheckedListBox1.CheckedItems[i];
				if(m_ReportID == "") m_ReportID = dr["BBA01"].ToString();
				else m_ReportID = m_ReportID  + "," +dr["BBA01"].ToString();
			}
			AsyncCallback cb = new AsyncCallback(Query_Complete);	
			// The callback is given the IAsyncResult of this call, so it ends exactly this
			// invocation.
			iar = m_Query.BeginInvoke(cb, null);
		}

		private void Button4_Click(object sender, System.EventArgs e)
		{
			Panel2.Visible = false;
		}

		/// <summary>
		/// Month, type and IDs are copied to the statics before BeginInvoke, because Query2 reads
		/// nothing from the controls.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			btnUpload.Enabled = false;
			dateTimePicker1.Enabled = false;
			PictureBox2.Visible = true;
			m_strMonth = dateTimePicker1.Value;
			m_ReportType = cboType.SelectedValue.ToString();
			m_ReportID = "";
			for(int i = 0 ; i < this.CheckedListBox2.CheckedItems.Count ; ++i)
			{
				DataRowView dr = (DataRowView)CheckedListBox2.CheckedItems[i];
				if(m_ReportID == "") m_ReportID = dr["BBA01"].ToString();
				else m_ReportID = m_ReportID  + "," +dr["BBA01"].ToString();
			}
			AsyncCallback cb = new AsyncCallback(Query_Complete2);	
			iar = m_Query2.BeginInvoke(cb, null);
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			panel3.Visible = false;
		}

		/// <summary>
		/// Only data rows count. A row whose hidden ID is "10" opens the shared FrmPeople instance
		/// for the first day of the picked month.
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			if(dg.Rows.Count<=1) return;
			if(dg.Rows[dg.RowSel][1].ToString() == "10")
			{
				FrmPeople.DefInstance.date = Convert.ToDateTime(dateTimePicker1.Value.ToString("yyyy-M") + "-1");
				FrmPeople.DefInstance.Show();
			}
		}
	}

}
