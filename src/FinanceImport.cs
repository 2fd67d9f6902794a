/*
 * Shows the stored item values of one report for one month in a grid, and rebuilds those values
 * from two Excel balance workbooks. Loading fills the report list from the database and, when the
 * list is not empty, selects report "2" and fills the grid through a stored procedure. Changing
 * the month or the report refills the grid. Import reads subject codes and closing balances from
 * both workbooks into two in-memory tables, A and B. It then fills each item formula of the report
 * with those balances, has the database evaluate it, and passes a delete and insert per item to
 * ExecuteNonQueryMulti in one batch. Releasing the mouse over the grid sums the 设置值 column of the
 * selected rows into a label.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Excel;
namespace CWBB
{
	public class FinanceImport : RalvaNixCommon.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private RalvaNixCommon.MyC1FlexGrid dg1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboReport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts true so that the date handler, the only handler that checks it, does not reload
		/// the grid while the load handler sets the date before the report list is bound; cleared
		/// once loading ends.
		/// </summary>
		private bool m_OnLoading=true;

		public FinanceImport()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnImport = new System.Windows.Forms.Button();
			this.cboReport = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.dg1 = new RalvaNixCommon.MyC1FlexGrid();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.btnImport);
			this.groupBox1.Controls.Add(this.cboReport);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.dateTimePicker1);
			this.groupBox1.Controls.Add(this.dg1);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(760, 528);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(448, 16);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(96, 23);
			this.btnImport.TabIndex = 18;
			this.btnImport.Text = "导入";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// cboReport
			// 
			this.cboReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReport.Items.AddRange(new object[] {
														   "资产负债表"});
			this.cboReport.Location = new System.Drawing.Point(251, 18);
			this.cboReport.Name = "cboReport";
			this.cboReport.Size = new System.Drawing.Size(141, 20);
			this.cboReport.TabIndex = 17;
			this.cboReport.SelectedIndexChanged += new System.EventHandler(this.cboReport_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(187, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 16;
			this.label1.Text = "报    表";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(13, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 17);
			this.label4.TabIndex = 14;
			this.label4.Text = "月    份";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "yyyy-MM";
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(77, 17);
			this.dateTimePicker1.Name = "dateTimePicker1";
			this.dateTimePicker1.ShowUpDown = true;
			this.dateTimePicker1.Size = new System.Drawing.Size(83, 21);
			this.dateTimePicker1.TabIndex = 13;
			this.dateTimePicker1.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
			// 
			// dg1
			// 
			this.dg1.AllowEditing = false;
			this.dg1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dg1.ColumnInfo = "10,1,0,0,0,0,Columns:";
			this.dg1.ContextMenu = this.contextMenu1;
			this.dg1.Location = new System.Drawing.Point(10, 47);
			this.dg1.Name = "dg1";
			this.dg1.Rows.DefaultSize = 18;
			this.dg1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
			this.dg1.Size = new System.Drawing.Size(742, 472);
			this.dg1.TabIndex = 20;
			this.dg1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dg1_MouseUp);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem1});
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "复制";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(760, 533);
			this.panel1.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(568, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 17);
			this.label5.TabIndex = 29;
			this.label5.Text = "选中合计:";
			// 
			// FinanceImport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(760, 533);
			this.Controls.Add(this.panel1);
			this.Name = "FinanceImport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "基础项目导入";
			this.Load += new System.EventHandler(this.FinanceInput_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void FinanceInput_Load(object sender, System.EventArgs e)
		{
			m_OnLoading=true;
			// Setting the date here fires ValueChanged, which m_OnLoading silences, so the grid is
			// first filled only by SetValue below.
			dateTimePicker1.Value=TELLEVAN.CommonClass.ModCommon.ShouldShowFinanceBeginDate;
			string strSQL;
			strSQL="select [BBA01],[BBA03] + '['+[BBA02]+']' as BBA03 from sb_ASTBBA where BBA90=0 and BBA91=1 order by BBA02";
			cboReport.DisplayMember="BBA03" ;
			cboReport.ValueMember="BBA01" ;
			cboReport.DataSource= Common.Data.GetDataTable(strSQL);
			// A non-empty Text means the query returned at least one report; then report value "2"
			// is selected and the grid loaded once.
			if(cboReport.Text!="")
			{
				cboReport.SelectedValue="2";
				this.SetValue();
			}
			m_OnLoading=false;

		}
		/// <summary>
		/// Loads the grid for the chosen month and report, then hides the ID column that
		/// btnSave_Click reads back and numbers the rows.
		/// </summary>
		private void SetValue()
		{
			string strSQL="" ;
			// The month is sent as the first day, for example March 2007 becomes '2007-3-1'; the
			// report value is appended without quotes.
			strSQL ="HD_sp_GetFinanceSetXM @p_Type=1,@p_month = '" +this.dateTimePicker1.Value.ToString("yyyy-M") +"-1'" +
				",@p_Report = " + this.cboReport.SelectedValue;
			this.dg1.DataSource=Common.Data.GetDataTable(strSQL);
			this.dg1.Cols["ID"].Visible=false;
			this.addSequenceC1(this.dg1);//增加序号
			this.dg1.Cols[0].TextAlign=TextAlignEnum.RightCenter;
		}
		//增加序号
		private void addSequenceC1(RalvaNixCommon.MyC1FlexGrid theC1)
		{
			// Column 0 must be a fixed column to hold row numbers; one is added if the grid has
			// none.
			if (theC1.Cols.Fixed <=0)
			{
				theC1.Cols.Fixed=1;
			}
			theC1.Cols[0].Caption="序号";
			theC1.Cols[0].Width=28;
			// Row 0 is the header, so data rows are numbered from 1; with three data rows
			// Rows.Count is 4 and the numbers are 1, 2, 3.
			for (int i=1;i<theC1.Rows.Count;i++)
			{
				theC1.Rows[i][0]=i;
			}
		}
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
			if (!m_OnLoading)this.SetValue();
		}

		/// <summary>
		/// Queues an update when a row for the item ID and month already exists in sb_ASTBEB,
		/// otherwise an insert. Rows with an empty 设置值 are skipped, and all statements are passed
		/// together to ExecuteNonQueryMulti.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList arrSql= new ArrayList();
 
			string strSQL="" ;
			for(int i=1;i<dg1.Rows.Count;i++)
			{

				if (dg1.Rows[i]["设置值"].ToString()!="" && dg1.Rows[i]["设置值"]!=null && !dg1.Rows[i]["设置值"].Equals(DBNull.Value))
				{
 
					decimal iid=Convert.ToDecimal(dg1.Rows[i]["ID"]);
					decimal rvalue=Convert.ToDecimal(dg1.Rows[i]["设置值"]);
					// Single quotes in the remark are doubled so the text stays inside its SQL
					// string literal.
					string remark=((object)dg1.Rows[i]["备注"]).ToString().Replace("'","''");
					strSQL="select count(1) from sb_ASTBEB where BEB02=" + iid +" and BEB03 = '" +this.dateTimePicker1.Value.ToString("yyyy-M") +"-1'" ;
					strSQL = Common.Data.GetOneResult(strSQL);
					if (strSQL=="0")
					{
						strSQL="insert into sb_ASTBEB(BEB02,BEB03,BEB04,BEB80) values ("+ iid +",'" +
							this.dateTimePicker1.Value.ToString("yyyy-M") 
							+"-1'," + rvalue + ",'" +remark + "')";
						arrSql.Add(strSQL);
					}
					else
					{
						strSQL="update sb_ASTBEB set BEB04 = "+ rvalue +",BEB80='"+remark+"' where BEB02=" + iid +" and BEB03 = '" +this.dateTimePicker1.Value.ToString("yyyy-M") +"-1'" ;
						arrSql.Add(strSQL);
					}
				}
			}
			if (Common.Data.ExecuteNonQueryMulti(arrSql))
			{
				MessageBox.Show("保存成功！");
			}
			else
			{
				MessageBox.Show("保存失败！");
			}

		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			if (this.cboReport.Text=="")
			{
				return ;
			}
			//获得月份
			string month=this.dateTimePicker1.Value.ToString("yyyy-M") + "-1";
			//报表代码
			string strReport=((object)this.cboReport.SelectedValue).ToString();
			// Only report value "2" has an import routine; any other report does nothing.
			if (strReport=="2")
			{
				ImportReport(month,strReport);
			
			}

		}
		//导入资产负债表
		private void ImportReport(string month,string Report)
		{
			//导入函数，先读取Excel文件，其格式应为：会计年度、会计期间、科目编码、科目名称、外币名称、起初借方、
			//期初贷方、 本期发生借方、 本期发生贷方、 期末借方、 期末贷方。
			//2005 1 1001 库存现金  0 500 2000 0 2500 0
			Excel.ApplicationClass app = new Excel.ApplicationClass();
			// Appended to every error message so the user sees the expected column layout.
			string strFormat="\n数据的正确格式应为：会计年度、会计期间、科目编码、科目名称、外币名称、起初借方、期初贷方、本期发生借方、本期发生贷方、期末借方、期末贷方。";
			strFormat +="\n第一行为标题行，从第二行开始导入数据。";
			try
			{
				//打开文件
				System.Windows.Forms.OpenFileDialog odlg = new System.Windows.Forms.OpenFileDialog();
				odlg.Filter = "Micrisift Office Excel 工作簿(*.xls)|*.xls|所有文件|*.*";
				odlg.Multiselect=true;//可同时选择多个文件
				if( odlg.ShowDialog() != System.Windows.Forms.DialogResult.OK ) return;
				string[] fileNames=odlg.FileNames;
				if (fileNames==null) return;
				// Exactly two workbooks are required: the first name fills table A and the second
				// fills table B, which formula tokens select by type.
				if(fileNames.Length != 2)
				{
					MessageBox.Show("请同时选择两个余额表！");
					return;
				}
				object missing = System.Reflection.Missing.Value;
				Excel.Workbook book = app.Workbooks.Open(fileNames[0],missing,missing,missing,missing,missing,missing,
					missing,missing,missing,missing,missing,missing,missing,missing);
				Excel.Worksheet sheet=(Excel.Worksheet)book.Worksheets[1];//设定第一张表为操作对象
				//检测格式是否合法
				object obTmp0=((Excel.Range)sheet.Cells[1,3]).Value2;
				object obTmp1=((Excel.Range)sheet.Cells[1,10]).Value2;
				object obTmp2=((Excel.Range)sheet.Cells[1,11]).Value2;
				if (obTmp0==null || obTmp1==null || obTmp2==null 
					|| obTmp0.ToString()!="科目编码" || obTmp1.ToString()!="期末借方" || obTmp2.ToString()!="期末贷方")
				{
					MessageBox.Show(fileNames[0] +  "格式不合法！" + strFormat);
					return;
				}
				System.Data.DataTable dtExcel1 = new System.Data.DataTable("余额表A");
				dtExcel1.Columns.Add("科目编码", System.Type.GetType("System.String"));
				dtExcel1.Columns.Add("期末借方", System.Type.GetType("System.Decimal"));
				dtExcel1.Columns.Add("期末贷方", System.Type.GetType("System.Decimal"));

				System.Data.DataRow newRow;
				//读取数据
				string strTemp="";
				obTmp0="";
				obTmp1=0;
				obTmp2=0;
				// Data starts at row 2 and stops at the first row whose column 3 is empty or
				// blank.
				int i=2;
				if(((Excel.Range)sheet.Cells[i,3]).Value2 != null)
				{
					obTmp0 = ((Excel.Range)sheet.Cells[i,3]).Value2;
				}
				while (obTmp0!=null && obTmp0.ToString() !="")
				{
					if(((Excel.Range)sheet.Cells[i,10]).Value2 != null)
					{
						obTmp1 = ((object)((Excel.Range)sheet.Cells[i,10]).Value2).ToString();
					}
					if(((Excel.Range)sheet.Cells[i,11]).Value2 != null)
					{
						obTmp2 = ((object)((Excel.Range)sheet.Cells[i,11]).Value2).ToString();
					}
					newRow=dtExcel1.NewRow();
					newRow["科目编码"]=obTmp0;
					newRow["期末借方"]=obTmp1;
					newRow["期末贷方"]=obTmp2;
					dtExcel1.Rows.Add(newRow);
					// Reset before the next row so that an empty balance cell there is stored as 0
					// and not as the previous row's value.
					obTmp0="";
					obTmp1=0;
					obTmp2=0;
					i=i+1;
					if(((Excel.Range)sheet.Cells[i,3]).Value2 != null)
					{
						obTmp0 = ((Excel.Range)sheet.Cells[i,3]).Value2;
					}
				}
				// The second workbook is checked and read exactly like the first, into table B.
				book = app.Workbooks.Open(fileNames[1],missing,missing,missing,missing,missing,missing,
					missing,missing,missing,missing,missing,missing,missing,missing);
				sheet=(Excel.Worksheet)book.Worksheets[1];//设定第一张表为操作对象
				obTmp0=((Excel.Range)sheet.Cells[1,3]).Value2;
				obTmp1=((Excel.Range)sheet.Cells[1,10]).Value2;
				obTmp2=((Excel.Range)sheet.Cells[1,11]).Value2;

				if (obTmp0==null || obTmp1==null || obTmp2==null 
					|| obTmp0.ToString()!="科目编码" || obTmp1.ToString()!="期末借方" || obTmp2.ToString()!="期末贷方")
				{
					MessageBox.Show(fileNames[1] +  "格式不合法！" + strFormat);
					return;
				}
				System.Data.DataTable dtExcel2 = new System.Data.DataTable("余额表B");
				dtExcel2.Columns.Add("科目编码", System.Type.GetType("System.String"));
				dtExcel2.Columns.Add("期末借方", System.Type.GetType("System.Decimal"));
				dtExcel2.Columns.Add("期末贷方", System.Type.GetType("System.Decimal"));
				//读取数据
				obTmp0="";
				obTmp1=0;
				obTmp2=0;
				i=2;
				obTmp0 = ((Excel.Range)sheet.Cells[i,3]).Value2;
				while (obTmp0!=null && obTmp0.ToString()!="")
				{
					if(((Excel.Range)sheet.Cells[i,10]).Value2 != null)
					{
						obTmp1 = ((object)((Excel.Range)sheet.Cells[i,10]).Value2).ToString();
					}
					if(((Excel.Range)sheet.Cells[i,11]).Value2 != null)
					{
						obTmp2 = ((object)((Excel.Range)sheet.Cells[i,11]).Value2).ToString();
					}
					newRow=dtExcel2.NewRow();
					newRow["科目编码"]=obTmp0;
					newRow["期末借方"]=obTmp1;
					newRow["期末贷方"]=obTmp2;
					dtExcel2.Rows.Add(newRow);
					obTmp0="";
					obTmp1=0;
					obTmp2=0;
					i=i+1;
					if(((Excel.Range)sheet.Cells[i,3]).Value2 != null)
					{
						obTmp0 = ((Excel.Range)sheet.Cells[i,3]).Value2;
					}
				}
				book = null;
				sheet = null;
				// Excel is shut down once both tables are filled; app is set to null so the
				// finally block does not close it a second time.
				app.Application.Workbooks.Close();
				app.Quit();
				app = null;
				// Column 0 is the item ID written to BEB02 and column 1 is the formula text, for
				// the formulas whose BEA04 matches the report.
				System.Data.DataTable dtFormula=Common.Data.GetDataTable("select YYA02,YYA03 from sa_ASTYYA  inner join sb_ASTBEA on YYA02 = BEA01 where BEA04=" + Report);
				string strJYFI="";
				string strTYE="";
				string strSQL="";
				decimal dTemp1=0;
				ArrayList arrSql=new ArrayList();

				for(int j=0;j<dtFormula.Rows.Count;j++)
				{
					strJYFI= dtFormula.Rows[j][0].ToString();
					strTYE=dtFormula.Rows[j][1].ToString();

					//开始解析公式
					Char[] cSplitChar={'】'};
					Char[] cSplitChar2={'【'};
					Char[] cSplitChar3={'.'};
					Char[] cSplitChar4={'-'};
					string[] arrTYE1=new string[50];
					string[] arrTYE2=new string[50];
					string strYEType="";
					string strTYE_KH="";
					string strTYE_XM="";
					// Each formula is split on '】', then each piece on '【'. Text before '【' (an
					// operator or constant) is kept as is. Text after it is a token
					// "type.code-column". For example, "【A.1001-期末借方】-【B.1002-期末贷方】" splits into
					// "【A.1001-期末借方", "-【B.1002-期末贷方" and an empty tail. A piece without '【',
					// such as "/2" after the last '】', is kept as it is.
					arrTYE1=strTYE.Split(cSplitChar);
					for(int k=0;k<arrTYE1.Length;k++)
					{					
					
						if(arrTYE1[k]!="") 
						{
							arrTYE2=arrTYE1[k].Split(cSplitChar2);
							// A piece without '【' is an operator or constant tail and is left
							// unchanged.
							if(arrTYE2.Length<2) continue;

							if(arrTYE2[1]!="")
							{
								// Token "A.1001-期末借方" gives type "A", code "1001" and the column
								// name "期末借方", which must match a column of the in-memory table.
								strYEType = arrTYE2[1].Split(cSplitChar3)[0];
								strTYE_KH=arrTYE2[1].Split(cSplitChar3)[1].Split(cSplitChar4)[0];
								strTYE_XM=arrTYE2[1].Split(cSplitChar4)[1];
							

								// Type "A" looks up the first workbook; any other type looks up
								// the second.
								if (strYEType=="A")
								{
									strTemp="科目编码 = '" + strTYE_KH + "'";
									newRow=null;
									System.Data.DataRow[] Rows;
									//查找此科目余额
									Rows = dtExcel1.Select(strTemp);
									if (Rows.Length>0)
									{
										newRow = Rows[0];

										if (newRow!=null)
										{
											if(newRow[strTYE_XM]!=null && !newRow[strTYE_XM].Equals(DBNull.Value))
												arrTYE2[1] = newRow[strTYE_XM].ToString();
										}
									}
									else
									{ 
										// A subject code missing from the workbook counts as 0.
										arrTYE2[1]="0";
									}
								}
								else
								{
									strTemp="科目编码 = '" + strTYE_KH + "'";
									newRow=null;
									System.Data.DataRow[] Rows;
									//查找此科目余额
									Rows = dtExcel2.Select(strTemp);
									if (Rows.Length >0)
									{
										newRow = Rows[0];

										if (newRow!=null)
										{
											if(newRow[strTYE_XM]!=null && !newRow[strTYE_XM].Equals(DBNull.Value))
												arrTYE2[1] = newRow[strTYE_XM].ToString();
										}
									}
									else
									{ 
										arrTYE2[1]="0";
									}
								}
								
							}
							
							// Joins the operator text with the looked-up value, dropping both
							// brackets; with A 1001 = 2500 and B 1002 missing, the example formula
							// becomes "2500-0".
							arrTYE1[k] = arrTYE2[0] + arrTYE2[1];
						}
					}
					strTYE="";
					for(int k=0;k<arrTYE1.Length;k++)
					{
						if(arrTYE1[k]!="") strTYE += arrTYE1[k];
					}

					//格式化完成后
					//执行存储过程获得运算结果
					strTemp="begin declare @p_Return decimal(18,2) exec HD_sp_Exparser '" + strTYE.Replace("'","''") + "',@p_Return out select @p_Return end" ;
					strTemp=Common.Data.GetOneResult(strTemp);
					if(strTemp=="")
						dTemp1=0;
					else
						dTemp1=Convert.ToDecimal(strTemp);
					// Deleting before inserting replaces any earlier value for this item and
					// month, so repeated imports leave one row each.
					strSQL="delete from sb_ASTBEB where BEB02=" + strJYFI +" and BEB03='" + month + "'";
					arrSql.Add(strSQL);
					strSQL="insert into sb_ASTBEB (";
					strSQL +="BEB02, BEB03, BEB04)";
					strSQL +=" values(";
					strSQL=strSQL+"'"+strJYFI+"'";
					strSQL=strSQL+",'"+month+"'";
					strSQL=strSQL+","+dTemp1+")";
					arrSql.Add(strSQL);
			
				}
				//执行数据库操作
				if (Common.Data.ExecuteNonQueryMulti(arrSql))
				{
					// The grid is reloaded only after the batch succeeds, so it shows the imported
					// values.
					this.SetValue();
					MessageBox.Show("导入成功!");
				}
				else
				{
					MessageBox.Show("导入失败." + strFormat);

				}
			
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("导入时出现错误。" + strFormat + "\n" + ex.Source + ":" +ex.Message.ToString());
			}
			finally
			{
				// A cancelled dialog, a wrong file count or format, or an error still closes Excel.
				if (app!=null)
				{
					app.Application.Workbooks.Close();
					app.Quit();
				}
			}
		}

		private void cboReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetValue();
		}

		/// <summary>
		/// The grid is copied to the clipboard as the menu opens, and only when it has data rows
		/// beyond the header.
		/// </summary>
		private void contextMenu1_Popup(object sender, System.EventArgs e)
		{
			if(this.dg1.Rows.Count>1)
				TELLEVAN.CommonClass.toolsfrm.gridToClip(this.dg1);
		}

		/// <summary>
		/// Sums 设置值 from the lower to the higher of Row and RowSel, whichever way the selection was
		/// dragged; a value that does not parse counts as 0. For example, rows holding 1.5, blank
		/// and 2 give 3.5.
		/// </summary>
		private void dg1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			double dSum=0;
			int iEnd=Math.Max(this.dg1.Row,this.dg1.RowSel);
			for(int i=Math.Min(this.dg1.Row,this.dg1.RowSel);i<=iEnd;i++)
			{
				try
				{
					dSum += double.Parse(((object)this.dg1.Rows[i]["设置值"]).ToString());
				}
				catch
				{
					dSum += 0;
				}
			}
			// Rounded to four decimal places before display.
			this.label5.Text="选中合计:" + Math.Round(dSum,4);
		}

	}
}
