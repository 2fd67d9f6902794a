/*
 * Lists the large expense rows stored for one report and month, and lets the user add, edit,
 * delete, import from Excel and copy them. The month picker and report combo box both feed
 * SetValue, which queries that month's rows, binds them to the grid, totals the 支出 column and
 * numbers the rows. Adding, editing, deleting and importing each reload the grid through SetValue
 * afterwards: edits only when the dialog reports a change, and deletes and imports only when their
 * statements succeed. Single rows are edited in a FinanceDFEdit dialog, opened with the report id
 * and either -1 for a new row or the row's ID.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace CWBB
{
	/// <summary>
	///大额费用录入
	/// </summary>
	public class FinanceDF : RalvaNixCommon.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		private RalvaNixCommon.MyC1FlexGrid dg1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboReport;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;
        private Label label2;
        private Label label5;
        private Label lblSum;
        /// <summary>
        /// True while Load sets the month picker and binds the report list, so
        /// dateTimePicker1_ValueChanged does not query before a report can be chosen; Load clears
        /// it at its end.
        /// </summary>
        private bool m_OnLoading = true;
        private int m_iCurrRowIndex = -1;  //选择行，当在时间窗口中选择行后，修改数据时使用，使用外部窗体后重新调用时使用  201303
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public FinanceDF()
		{
			InitializeComponent();
            
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSum = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.cboReport = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dg1 = new RalvaNixCommon.MyC1FlexGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lblSum);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.cboReport);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.dg1);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(976, 608);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(832, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 17);
            this.label5.TabIndex = 28;
            this.label5.Text = "选中合计:";
            // 
            // lblSum
            // 
            this.lblSum.AutoSize = true;
            this.lblSum.Location = new System.Drawing.Point(739, 22);
            this.lblSum.Name = "lblSum";
            this.lblSum.Size = new System.Drawing.Size(42, 17);
            this.lblSum.TabIndex = 27;
            this.lblSum.Text = "总金额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(696, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "总支出:";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(600, 16);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(88, 23);
            this.btnImport.TabIndex = 20;
            this.btnImport.Text = "导入费用";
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
            this.dg1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg1.ColumnInfo = "10,1,0,0,0,0,Columns:";
            this.dg1.Location = new System.Drawing.Point(10, 47);
            this.dg1.Name = "dg1";
            this.dg1.Rows.DefaultSize = 18;
            this.dg1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.ListBox;
            this.dg1.Size = new System.Drawing.Size(958, 552);
            this.dg1.TabIndex = 25;
            this.dg1.DoubleClick += new System.EventHandler(this.dg1_DoubleClick);
            this.dg1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dg1_MouseUp);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(424, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(72, 23);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(512, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(72, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(976, 613);
            this.panel1.TabIndex = 12;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "复制";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // FinanceDF
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(976, 613);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FinanceDF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "大额费用录入";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FinanceDF_KeyPress);
            this.Load += new System.EventHandler(this.FinanceInput_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void FinanceInput_Load(object sender, System.EventArgs e)
		{
            m_OnLoading = true;

            // Setting the picker here raises ValueChanged, which the flag above turns into a
            // no-op.
            dateTimePicker1.Value= TELLEVAN.CommonClass.ModCommon.ShouldShowFinanceEndDate;
			// Each combo item shows BBB03 followed by BBB02 in brackets and carries BBB01 as its
			// value, which is the report id used by SetValue, the import and the edit dialog.
			string szSQL = "select [BBB01],[BBB03] + '['+[BBB02]+']' as BBB03 from sb_ASTBBB where BBB90=0 and BBB91=1 order by BBB02";
			
			cboReport.DisplayMember = "BBB03";
			cboReport.ValueMember="BBB01";
			cboReport.DataSource=Common.Data.GetDataTable(szSQL);

			// An empty text means the query returned no reports, so there is nothing to load into
			// the grid.
			if (cboReport.Text != "")
				SetValue();

            m_OnLoading = false;
		}

		private void SetValue()
		{
            string szSQL = "";
            DateTime dPeriod = dateTimePicker1.Value;
            // Both bounds are the first day of a month, so the query covers start inclusive up to
            // the next start exclusive; for a picker in December, AddMonths(1) rolls into January
            // of the next year.
            DateTime dStartDate = System.DateTime.Parse(dPeriod.ToString("yyyy-M") + "-1 00:00:00");  //当期开始日期
            DateTime dEndDate = System.DateTime.Parse(dPeriod.AddMonths(1).ToString("yyyy-M") + "-1 00:00:00");  //下一期开始日期
            string szReportId = cboReport.SelectedValue.ToString();

			// 选择 is a constant false bit so each row gets a checkbox the user can tick, and
			// btnDelete_Click reads it back by column index 1; ID stays in the table for edit and
			// delete but is hidden below.
			szSQL="select cast( 0 as bit) as 选择,DFA01 as ID,DFA03 as 日期,DFA04 as 凭证号数,DFA05 as 摘要,DFA06 as 支出,DFA80 as 备注 " + 
                "from sb_ASTDFA where DFA02=" + szReportId + " and DFA03>='" + dStartDate + "' and DFA03<'" + dEndDate + "' order by DFA03";

 			System.Data.DataTable dt=Common.Data.GetDataTable(szSQL);
			dg1.DataSource=dt;
			dg1.Cols["ID"].Visible=false;

            if (dt != null && dt.Rows.Count > 0)
			{
                // Compute sums 支出 over all rows, and the copy menu is attached only when there is
                // something to copy.
                lblSum.Text = dt.Compute("sum(支出)", "").ToString();
				dg1.ContextMenu =contextMenu1;
			}
			else
			{
				lblSum.Text = "0.00";
				dg1.ContextMenu =null;
			}
      
			// Only the 选择 checkbox column can be edited in place; other changes go through the
			// edit dialog.
			for (int i=0; i<dg1.Cols.Count; i++)
			{
				if(dg1.Cols[i].Caption =="选择")
				{
					dg1.Cols[i].AllowEditing=true;
				}
				else
				{
					dg1.Cols[i].AllowEditing=false;
				}
			}

            // Numbering runs after binding because it writes into the fixed column of the rows
            // just created.
            addSequenceC1(dg1);
            dg1.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
		}


        private void addSequenceC1(RalvaNixCommon.MyC1FlexGrid theC1)
        {
            // Column 0 must be fixed so the numbers do not land in a data column.
            if (theC1.Cols.Fixed <= 0)
                theC1.Cols.Fixed = 1;

            theC1.Cols[0].Caption = "序号";
            theC1.Cols[0].Width = 28;
            // Row 0 is the header, so data row n gets the number n; three data rows are numbered
            // 1, 2 and 3.
            for (int num1 = 1; num1 < theC1.Rows.Count; num1++)
            {
                theC1.Rows[num1][0] = num1;
            }
        }
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
		{
            if (m_OnLoading == false)
                SetValue();
		}

		/// <summary>
		/// Builds one statement per row that has a 设置值: an insert into sb_ASTBEB when no row exists
		/// for that ID and month, otherwise an update of its BEB04 value and BEB80 note; the
		/// statements are then passed together to ExecuteNonQueryMulti.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList sqlarry=new ArrayList();
			string szno="";
			for(int i=1;i<dg1.Rows.Count;i++)
			{
				if(dg1.Rows[i]["设置值"].ToString() !="" && dg1.Rows[i]["设置值"]!= null && !Object.Equals(dg1.Rows[i]["设置值"],DBNull.Value))
				{
					decimal bbb02=Convert.ToDecimal(dg1.Rows[i]["ID"]);
					decimal thevalue=Convert.ToDecimal(dg1.Rows[i]["设置值"]);
					// Single quotes are doubled so the note can sit inside a quoted SQL literal.
					string thenote=dg1.Rows[i]["备注"].ToString().Replace("'", "''");
					// The month key is written as year-month-1, the same form the insert and
					// update use, so the count and the write address the same row.
					szno="select count(1) from sb_ASTBEB where BEB02=" +bbb02 + " and BEB03 = '" + dateTimePicker1.Value.ToString("yyyy-M") + "-1'";
					szno=Common.Data.GetOneResult(szno);
					if(szno=="0")
					{
						szno="insert into sb_ASTBEB(BEB02,BEB03,BEB04,BEB80) values ("+bbb02+",'"+dateTimePicker1.Value.ToString("yyyy-M")+"-1',"+thevalue+",'"+thenote+"')";
						sqlarry.Add(szno);
					}
					else
					{
						szno="update sb_ASTBEB set BEB04 = "+thevalue+",BEB80='"+thenote+"' where BEB02=" +bbb02 + " and BEB03 = '"+dateTimePicker1.Value.ToString("yyyy-M") +"-1'";
						sqlarry.Add(szno);
					}
				}
			}
			if (Common.Data.ExecuteNonQueryMulti(sqlarry))
			{
				MessageBox.Show ("保存成功！");
			}
			else
			{
				MessageBox.Show ("保存失败！");
			}

		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// With no report selected there is nothing to import into.
			if(cboReport.Text=="")
			{
				return;
			}

			DateTime month= dateTimePicker1.Value;
			string Report=cboReport.SelectedValue.ToString();
			
			ImportReport(month,Report);

		}
		private void ImportReport(DateTime month,string  Report)
		{

			Excel.ApplicationClass xlApp =new Excel.ApplicationClass(); 
			// This help text is appended to the failure messages so the user sees the expected
			// sheet layout.
			string strdelimiter="\n数据的正确格式应为：";
			strdelimiter+="\n第一行为表格名称，第二行为标题行，从第三行开始导入数据。";
			strdelimiter+="\n第二行标题：月、日、凭证号数、摘要、支出、备注";

			try
			{
                System.DateTime dt;
				OpenFileDialog dr=new OpenFileDialog();
				dr.Filter="Micrisift Office Excel 工作簿(*.xls)|*.xls|所有文件|*.*";
				if(dr.ShowDialog()!=DialogResult.OK)
				{
					return;
				}
				string FileName=dr.FileName;
				if(FileName==null || FileName=="")
				{
					return ;
				}

				object oMissing = System.Reflection.Missing.Value;
			
				Excel.Workbook xlBook =  xlApp.Workbooks.Open(FileName,oMissing,oMissing,oMissing,oMissing,oMissing,oMissing,oMissing,
					oMissing,oMissing,oMissing,oMissing,oMissing,oMissing,oMissing);

				// Only the first worksheet is read, and row 2 must hold the six exact titles
				// checked below before any data row is taken.
				Excel.Worksheet xlSheet=(Excel.Worksheet)xlBook.Worksheets[1]; 
			
				object value1,value2,value3,value4,value5,value6; 
				value1= xlSheet.get_Range("A2", oMissing).Value2;
				value2= xlSheet.get_Range("B2", oMissing).Value2; 
				value3= xlSheet.get_Range("C2", oMissing).Value2; 
				value4= xlSheet.get_Range("D2", oMissing).Value2;
				value5= xlSheet.get_Range("E2", oMissing).Value2;
				value6= xlSheet.get_Range("F2", oMissing).Value2;

				if(value1!=null&&value2!=null&&value3!=null&&value4!=null
					&&value5!=null&&value6!=null
					&&value1.ToString()=="月"
					&&value2.ToString() =="日"
					&&value3.ToString()=="凭证号数"
					&&value4.ToString() =="摘要"
					&&value5.ToString() =="支出"
					&&value6.ToString() =="备注")
				{
					// The value variables are reset to defaults so a blank cell yields an empty
					// string, or 0 for 支出, rather than the previous row's value.
					value1="";
					value2="";
					value3="";
					value4="";
					value5=0;
					value6="";
                    ArrayList sqlarray = new ArrayList();
					string thesql = "";
					int k=3;

					if(xlSheet.get_Range("A"+k, oMissing).Value2!=null)
						value1= xlSheet.get_Range("A"+k, oMissing).Value2;
					if(xlSheet.get_Range("B"+k, oMissing).Value2!=null)
						value2= xlSheet.get_Range("B"+k, oMissing).Value2;
                 
					// Rows are read from row 3 downward, and the loop stops at the first row whose
					// A or B cell is empty, so a blank row ends the import.
					while(value1!=null&&value1.ToString()!="" && value2!=null && value2.ToString()!="")
					{
						if(xlSheet.get_Range("C"+k, oMissing).Value2!=null)
							value3=xlSheet.get_Range("C"+k, oMissing).Value2.ToString().Replace("'", "''");
						if(xlSheet.get_Range("D"+k, oMissing).Value2!=null)
							value4=xlSheet.get_Range("D"+k, oMissing).Value2.ToString().Replace("'", "''");
						if(xlSheet.get_Range("E"+k, oMissing).Value2!=null)
							value5=Convert.ToDecimal(xlSheet.get_Range("E"+k, oMissing).Value2);
						if(xlSheet.get_Range("F"+k, oMissing).Value2!=null)
							value6=xlSheet.get_Range("F"+k, oMissing).Value2.ToString().Replace("'", "''");

						// The year comes from the picked month and the month and day from columns
						// A and B, so a row holding 3 and 15 becomes the 15th of March of the
						// picked year; a value Convert cannot read as a date throws into the catch
						// below before any statement runs.
						dt=Convert.ToDateTime(month.Year+"-"+value1+"-"+value2);
						thesql="insert into [sb_ASTDFA]([DFA02],[DFA03],[DFA04],[DFA05],[DFA06],[DFA80])" +
							"values(" + Report + ",'"+dt+"','"+value3+"','"+value4+"',"+value5+",'"+value6+"')";

						sqlarray.Add(thesql);

						value1="";
						value2="";
						value3="";
						value4="";
						value5=0;
						value6="";

						k=k+1;
						if(xlSheet.get_Range("A"+k, oMissing).Value2!=null)
							value1= xlSheet.get_Range("A"+k, oMissing).Value2;
						if(xlSheet.get_Range("B"+k, oMissing).Value2!=null)
							value2= xlSheet.get_Range("B"+k, oMissing).Value2;
					}


					// xlApp is set to null after quitting so the finally block does not close
					// Excel a second time.
					xlBook=null;
					xlSheet=null;
					xlApp.Workbooks.Close();
					xlApp.Quit();
					xlApp = null;
					if(Common.Data.ExecuteNonQueryMulti(sqlarray))
					{
						// The grid is reloaded before the message so the imported rows are already
						// visible.
						SetValue();
						MessageBox.Show("导入成功!");
					}
					else
						MessageBox.Show("导入失败."+strdelimiter);
				}
				else
				{
					MessageBox.Show(FileName+"格式不合法！"+strdelimiter);
				}
                
			}
			catch(Exception e)
			{
				MessageBox.Show("导入时出现错误。"+strdelimiter+"\n"+e.Source+":"+e.Message.ToString());
			}
			finally
			{
				// A cancelled dialog, a wrong format or an error still closes Excel.
				if(xlApp!=null)
				{
					xlApp.Workbooks.Close();
					xlApp.Quit();
				}
			}
		}

		/// <summary>
		/// Changing the report reloads the grid for that report and the picked month.
		/// </summary>
		private void cboReport_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetValue();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			if(cboReport.Text !="")
			{
				// -1 opens the dialog for a new row, and the grid is reloaded afterwards whatever
				// the dialog did.
				FinanceDFEdit edit = new FinanceDFEdit(cboReport.SelectedValue.ToString(), -1);
				edit.ShowDialog();
				edit.Dispose();

				SetValue();
			}
		}

		private void dg1_DoubleClick(object sender, System.EventArgs e)
		{
			// Row 0 is the header, so double-clicking it does nothing.
			if(dg1.Row > 0)
			{
				int iRow=dg1.Row;
				string ID=dg1.Rows[iRow]["ID"].ToString();
				FinanceDFEdit edit = new FinanceDFEdit(cboReport.SelectedValue.ToString(),Decimal.Parse(ID));

                edit.ShowDialog(this);

                // The grid is reloaded only when the dialog reports a change, and the clicked row
                // is then selected again.
                if (edit.Updated) RefreshGrid(iRow);
                edit.Dispose();
			}
		}
        /// <summary>
        /// 用于窗体刷新用 201303
        /// </summary>
        /// <param name="currRowIndex">选中行</param>
        public void RefreshGrid(int currRowIndex)
        {
            SetValue();
            // A row index of 0 or less is not restored.
            if (currRowIndex > 0)
            {
                dg1.Row = currRowIndex;  //实际更新之后dg1.rows的行数会不一致滴
            }
        }

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            ArrayList sqlarray = new ArrayList();
            int theRowscount = dg1.Rows.Count;
			// Column 1 is 选择, the first bound column after the fixed sequence column, and ticked
			// rows read back as "True" from the bit value.
			for(int i=1;i<theRowscount;i++)
			{
				if(dg1.Rows[i][1]!=null)
				{
					string ischeck= dg1.Rows[i][1].ToString();
					if(ischeck=="True")
					{
						// Each ticked row becomes its own delete by ID, and none of them runs
						// unless the user confirms.
						string sql="delete from sb_ASTDFA where DFA01="+dg1.Rows[i]["id"].ToString();
						sqlarray.Add(sql);
					}
				}
			}
			if(sqlarray.Count>0)
			{
				DialogResult r=MessageBox.Show("是否删除选择的大额费用","是否删除?",MessageBoxButtons.YesNo,MessageBoxIcon.Question); 
				if(r==DialogResult.Yes)
				{
					if(Common.Data.ExecuteNonQueryMulti(sqlarray))
					{
						SetValue();
						MessageBox.Show("删除成功");
					}
					else
						MessageBox.Show("删除失败");
				}
			}
		}

		private void FinanceDF_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter, character 13, opens the same new-row dialog as btnAdd_Click, provided a
			// report is selected.
			if(Convert.ToChar(13)==e.KeyChar && cboReport.Text !="")
			{
				FinanceDFEdit edit = new FinanceDFEdit(cboReport.SelectedValue.ToString(), -1);
				edit.ShowDialog();
				edit.Dispose();

				SetValue();
			}
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so copying needs at least one data row.
            if (dg1.Rows.Count > 1)
                TELLEVAN.CommonClass.toolsfrm.gridToClip(dg1);
        }

        private void dg1_MouseUp(object sender, MouseEventArgs e)
        {
            double m_thiscount = 0;
            // Row and RowSel can come in either order depending on drag direction, so the loop
            // runs from the smaller to the larger; a selection from row 5 back to row 2 sums rows
            // 2 through 5.
            for (int i = Math.Min(dg1.Row, dg1.RowSel); i <= Math.Max(dg1.Row, dg1.RowSel); i++)
            {
                try
                {
                    // A cell that does not parse, such as an empty one, adds nothing to the total.
                    m_thiscount = Double.Parse(dg1.Rows[i]["支出"].ToString()) + m_thiscount;
                }
                catch 
                {
                    m_thiscount += 0;
                }
            }
            // The total is rounded to four decimal places and written to label5 together with its
            // 选中合计 caption.
            this.label5.Text = "选中合计:" + Math.Round(m_thiscount, 4);
        }
 
	}
}
