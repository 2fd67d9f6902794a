/*
 * Lets the user edit the starting values of financial report items in two grids. dg1 holds one
 * fixed value per item, and dg2 holds per-month values for the month chosen in dateTimePicker1. On
 * load both grids are filled from stored procedures. Changing the month reloads dg2 and turns
 * monthly saving and calculation on or off around a fixed cutoff month. btnSave2 and btnSave turn
 * edited rows into insert or update statements on sb_ASTBEB, choosing per row with a count query,
 * and pass them as one list to Data.ExecuteNonQueryMulti. btnSearch asks for a rate and runs the
 * calculation procedure on a pool thread, then shows its result text through Query_Complete.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using RalvaNixCommon;
using C1.Win.C1FlexGrid;
using TELLEVAN.CommonClass;

namespace CWBB
{
    /// <summary>
    /// 设置初始值界面
    /// </summary>
    public class ReportInitial : RalvaNixCommon.Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSave;
        private MyC1FlexGrid dg1;
        private MyC1FlexGrid dg2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.PictureBox PictureBox2;
        private System.Windows.Forms.Button btnExit;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stays true from construction until ReportInitial_Load finishes, so
        /// dateTimePicker1_ValueChanged skips reloading dg2 while load is still setting the picker
        /// and filling the grids itself.
        /// </summary>
        private bool m_OnLoading = true;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ContextMenu contextMenu2;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSave2;
        /// <summary>
        /// The month and rate are passed in as arguments, so a run keeps the values it started
        /// with.
        /// </summary>
        delegate string m_ExecQuery(DateTime m_strMonth, string m_strRate);
        System.IAsyncResult iar;
        /// <summary>
        /// This one delegate instance serves every BeginInvoke and EndInvoke pair, and each run is
        /// matched by the IAsyncResult handed to its callback.
        /// </summary>
        m_ExecQuery m_Query = new m_ExecQuery(Query);

        public ReportInitial()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: dg1 and btnSave2 sit in the top group, and the month picker,
        /// btnSearch, the hidden PictureBox2 and dg2 sit in the lower group. btnSave and btnExit
        /// are anchored bottom right, and every event handler of the form is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportInitial));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dg1 = new RalvaNixCommon.MyC1FlexGrid();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.PictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dg2 = new RalvaNixCommon.MyC1FlexGrid();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSave2);
            this.groupBox1.Controls.Add(this.dg1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(688, 216);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置项目固定值";
            // 
            // dg1
            // 
            this.dg1.ColumnInfo = "10,1,0,0,0,0,Columns:";
            this.dg1.ContextMenu = this.contextMenu1;
            this.dg1.Location = new System.Drawing.Point(3, 17);
            this.dg1.Name = "dg1";
            this.dg1.Rows.Count = 1;
            this.dg1.Rows.DefaultSize = 18;
            this.dg1.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.dg1.Size = new System.Drawing.Size(682, 167);
            this.dg1.TabIndex = 8;
            this.dg1.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dg1_AfterEdit);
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
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.PictureBox2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.dg2);
            this.groupBox2.Location = new System.Drawing.Point(8, 224);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(672, 320);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设置项目每月值";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(352, 16);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(136, 23);
            this.btnSearch.TabIndex = 107;
            this.btnSearch.Text = "计算系统数据";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // PictureBox2
            // 
            this.PictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox2.Image")));
            this.PictureBox2.Location = new System.Drawing.Point(518, 21);
            this.PictureBox2.Name = "PictureBox2";
            this.PictureBox2.Size = new System.Drawing.Size(144, 16);
            this.PictureBox2.TabIndex = 106;
            this.PictureBox2.TabStop = false;
            this.PictureBox2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 17);
            this.label4.TabIndex = 12;
            this.label4.Text = "月    份";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(71, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(72, 21);
            this.dateTimePicker1.TabIndex = 11;
            this.dateTimePicker1.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dg2
            // 
            this.dg2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dg2.ColumnInfo = "10,1,0,0,0,0,Columns:";
            this.dg2.ContextMenu = this.contextMenu2;
            this.dg2.Location = new System.Drawing.Point(3, 45);
            this.dg2.Name = "dg2";
            this.dg2.Rows.Count = 1;
            this.dg2.Rows.DefaultSize = 18;
            this.dg2.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.dg2.Size = new System.Drawing.Size(666, 264);
            this.dg2.TabIndex = 12;
            this.dg2.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dg2_AfterEdit);
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem2});
            this.contextMenu2.Popup += new System.EventHandler(this.contextMenu2_Popup);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 0;
            this.menuItem2.Text = "复制";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(513, 547);
            this.btnSave.Name = "btnSave";
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(604, 547);
            this.btnExit.Name = "btnExit";
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave2
            // 
            this.btnSave2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave2.Location = new System.Drawing.Point(601, 187);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.TabIndex = 16;
            this.btnSave2.Text = "保存";
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // ReportInitial
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(688, 573);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "ReportInitial";
            this.Text = "财务报表项目初始设置";
            this.Load += new System.EventHandler(this.ReportInitial_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg2)).EndInit();
            this.ResumeLayout(false);

        }
        private void ReportInitial_Load(object sender, System.EventArgs e)
        {
            m_OnLoading = true;
            // Setting the value raises ValueChanged, which only sets the enabled state of the
            // buttons here, because m_OnLoading is still true.
            dateTimePicker1.Value = ModCommon.ShouldShowFinanceEndDate;
            SetValue();
            setDG();
            m_OnLoading = false;
        }

        /// <summary>
        /// 设置项目初始值
        /// </summary>
        private void SetValue()
        {
            string str = "";
            str = "HD_sp_GetFinanceSetXM @p_Type=2";
            // Fixed item settings come from HD_sp_GetFinanceSetXM with @p_Type=2; binding replaces
            // the columns, so the captions and edit rules below must be set again after each load.
            dg1.DataSource = Common.Data.GetDataTable(str);
            // ID is only hidden, not removed; btnSave2_Click still reads it to key each row.
            dg1.Cols["ID"].Visible = false;//隐藏不用的列
            addSequenceC1(dg1);
            for (int i = 0; i < dg1.Cols.Count; i++)
            {
                dg1.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;

                // Making this column Boolean lets its cells be edited as true or false, which
                // btnSave2_Click then maps to "1" or "0".
                if (dg1.Cols[i].Caption == "汇率折合")
                    dg1.Cols[i].DataType = Type.GetType("System.Boolean");
                if (dg1.Cols[i].Caption == "设置值" || dg1.Cols[i].Caption == "备注" || dg1.Cols[i].Caption == "汇率折合")//只能修改 设置值、备注 和 汇率折合 这三列的值
                {
                    dg1.Cols[i].AllowEditing = true;
                }
                else
                {
                    dg1.Cols[i].AllowEditing = false;
                }
            }
            dg1.Cols[0].TextAlign = TextAlignEnum.RightCenter;//设置 序号 这列为 右对齐
        }

        /// <summary>
        /// 为Grid添加序号列
        /// </summary>
        /// <param name="theC1"></param>
        private void addSequenceC1(MyC1FlexGrid theC1)
        {
            int i;

            // Makes sure column 0 is a fixed column, so the row numbers written below go into a
            // column separate from the bound data.
            if (theC1.Cols.Fixed <= 0)
            {
                theC1.Cols.Fixed = 1;
            }
            theC1.Cols[0].Caption = "序号";
            theC1.Cols[0].Width = 28;
            // Row 0 is the header row, so data rows are numbered from 1; a grid with 4 rows gets
            // 1, 2 and 3.
            for (i = 1; i < theC1.Rows.Count; i++)
            {
                theC1.Rows[i][0] = i;
            }
        }

        /// <summary>
        /// Saves the dg2 values for the month shown in the picker, one sb_ASTBEB row per item and
        /// month.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            ArrayList sqlList = new ArrayList();
            string sqlStr = "";
            for (int i = 1; i < dg2.Rows.Count; i++)
            {
                // Rows whose 设置值 is empty or DBNull are skipped, so clearing a cell leaves the
                // stored value as it was.
                if (dg2.Rows[i]["设置值"].ToString() != "" && dg2.Rows[i]["设置值"] != null && !object.Equals(dg2.Rows[i]["设置值"], System.DBNull.Value))//3.24改
                {
                    decimal id = Convert.ToDecimal(dg2.Rows[i]["ID"]);
                    decimal value = Convert.ToDecimal(dg2.Rows[i]["设置值"]);
                    string remark = dg2.Rows[i]["备注"].ToString().Replace("'", "''");
                    // The month key is the first day of the picked month in the form yyyy-M-1,
                    // without zero padding; setDG queries with the same form of key.
                    sqlStr = "select count(1) from sb_ASTBEB where BEB02=" + id + " and BEB03 = '" + dateTimePicker1.Value.ToString("yyyy-M") + "-1'";
                    sqlStr = Data.GetOneResult(sqlStr);
                    if (sqlStr=="0")//没记录，则需要新增。
                    {
                        sqlStr="insert into sb_ASTBEB(BEB02,BEB03,BEB04,BEB80,cFree1) values ("
                            + id + ",'" + dateTimePicker1.Value.ToString("yyyy-M") + "-1'," + value + ",'" + remark + "',0)";
                        sqlList.Add(sqlStr);
                    }
                    else//有记录，则 修改 sb_ASTBEB 表中 BEB04字段值
                    {
                        sqlStr = "update sb_ASTBEB set BEB04 = "+ value + ",BEB80='" + remark + "' where BEB02=" + id + " and BEB03 = '" + dateTimePicker1.Value.ToString("yyyy-M") + "-1'";
                        sqlList.Add(sqlStr);
                    }
                }
            }
            // All statements go to the database in one call, and the message reports only its
            // overall result.
            if (Data.ExecuteNonQueryMulti(sqlList))
            {
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }

        }

        /// <summary>
        /// 根据 dateTimePicker1 控件的值 查询（ 项目每月设置 ）
        /// </summary>
        private void setDG()
        {
            string str="";
            // The procedure is given the first day of the picked month, matching the BEB03 key
            // that btnSave writes.
            str = "HD_sp_GetFinanceMonthSetXM @p_month='"+dateTimePicker1.Value.ToString("yyyy-M") + "-1'";
            dg2.DataSource = Common.Data.GetDataTable(str);
            dg2.Cols["ID"].Visible = false;//隐藏不用的列
            // 类型 is hidden from view but stays in the bound table.
            dg2.Cols["类型"].Visible = false;
            addSequenceC1(dg2);
            dg2.Cols[0].TextAlign = TextAlignEnum.RightCenter;//设置 序号 这列为 右对齐
            for (int i = 0; i < dg2.Cols.Count; i++)
            {
                dg2.Cols[i].TextAlignFixed = TextAlignEnum.CenterCenter;
                if (dg2.Cols[i].Caption == "设置值" || dg2.Cols[i].Caption == "备注")//只能修改 设置值 和 备注 这两列的值
                {
                    dg2.Cols[i].AllowEditing = true;
                }
                else
                {
                    dg2.Cols[i].AllowEditing = false;
                }
            }
        }


        private static string m_strRate = "";
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // The entered text comes back in m_strRate through ref, and only code 1 goes on to the
            // calculation.
            int code = YCH.Windows.Forms.MessageBox.Show("请输入本月的汇率(100本币兑换人民币)：", "输入", ref m_strRate, 1, "确定", "取消");
            if (code != 1) return;
            try
            {
                // Only checks that the text parses; Query parses it again when it builds the
                // statement.
                double.Parse(m_strRate);
            }
            catch
            {
                MessageBox.Show("输入的汇率的格式不合法！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The busy image and wait cursor stay until Query_Complete resets them on the form's
            // thread.
            PictureBox2.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            // The static fields are shared by every open instance of this form, so the month and
            // rate are handed to Query as arguments when it starts, and a later click cannot
            // change them under it.
            m_strMonth = dateTimePicker1.Value;
            AsyncCallback cb = new AsyncCallback(Query_Complete); // 制订回调方法
            // The calculation runs on a thread-pool thread; the button stays enabled, so a second
            // click starts another run, which its own callback ends.
            iar = m_Query.BeginInvoke(m_strMonth, m_strRate, cb, null);
        }

        private static DateTime m_strMonth;
        // The arguments take the place of the static fields of the same names.
        private static string Query(DateTime m_strMonth, string m_strRate)
        {
            ArrayList al = new ArrayList();
            string sqlStr = "";
            // The range runs from day strFinanceBeginDate of the month before the picked one to
            // day strFinanceEndDate of the picked month, with both day values taken from
            // ModCommon.
            DateTime beginTime = DateTime.Parse(m_strMonth.AddMonths(-1).ToString("yyyy-M") + "-" + ModCommon.strFinanceBeginDate);
            DateTime endTime = DateTime.Parse(m_strMonth.ToString("yyyy-M") + "-" + ModCommon.strFinanceEndDate);
            DateTime curTime = DateTime.Parse(m_strMonth.ToString("yyyy-M") + "-1");
            // The rate is written with the invariant culture so the SQL text always gets a period
            // as the decimal separator, whatever the machine's culture.
            sqlStr = "HD_sp_ComputeBE  @p_month='" + curTime.ToString("yyyy-M-1") + "',@p_TimeBegin='" + beginTime + "',@p_TimeEnd='" + endTime + "',@p_type=0,@p_hl=" + double.Parse(m_strRate).ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (Common.Data.ExecuteNonQuery(sqlStr))
            {
                return "计算完毕！";
            }
            else
            {
                return "计算失败！";
            }
        }
        private void Query_Complete(IAsyncResult ia)
        {
            // The callback comes on the thread-pool thread and is handed to the form's thread, since
            // under Mono a message box left open on a pool thread stalls later work; EndInvoke
            // rethrows any exception Query raised.
            if (InvokeRequired) { BeginInvoke(new AsyncCallback(Query_Complete), ia); return; }
            // The string returned by Query, success or failure text, is what the message box shows
            // next.
            string e = m_Query.EndInvoke(ia);
            PictureBox2.Visible = false;
            this.Cursor = Cursors.Default;
            MessageBox.Show(e);
        }

        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!m_OnLoading)
                setDG();
            // Cuts the picked value down to the first day of its month so the cutoff compares
            // whole months.
            DateTime datetimeshare = DateTime.Parse(dateTimePicker1.Value.ToString("yyyy-M") + "-1");
            // From the cutoff month on, monthly calculation and saving are disabled; btnSave2 for
            // the fixed values is not affected.
            if (datetimeshare >= DateTime.Parse("2010-1-1"))
            {
                btnSearch.Enabled = false;
                btnSave.Enabled = false;
            }
            else
            {
                btnSearch.Enabled = true;
                btnSave.Enabled = true;
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void dg1_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // When the cell holds a number, column index 4 is rewritten with two decimals and
            // group separators, so 1234.5 becomes 1,234.50.
            if (e.Col == 4)
                dg1.Rows[e.Row][e.Col] = string.Format("{0:N2}",dg1.Rows[e.Row][e.Col]);
        }

        private void dg2_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Col == 3)
                dg2.Rows[e.Row][e.Col] = string.Format("{0:N2}", dg2.Rows[e.Row][e.Col]);
        }

        private void contextMenu1_Popup(object sender, System.EventArgs e)//右键函数
        {
            // Only acts when there is at least one data row below the header, and then passes the
            // whole grid to toolsfrm.gridToClip as the menu opens.
            if (dg1.Rows.Count > 1)
                TELLEVAN.CommonClass.toolsfrm.gridToClip(dg1);
        }

        private void contextMenu2_Popup(object sender, System.EventArgs e)//右键函数
        {
            if (dg2.Rows.Count > 1)
                TELLEVAN.CommonClass.toolsfrm.gridToClip(dg2);
        }

        /// <summary>
        /// Does the same as btnSave_Click for dg1, but keys rows by BEB02 alone with no month, so
        /// each item has a single fixed row, and it also stores the 汇率折合 flag.
        /// </summary>
        private void btnSave2_Click(object sender, System.EventArgs e)
        {
            ArrayList sqlList = new ArrayList();
            string sqlStr = "";
            for (int i = 1; i < dg1.Rows.Count; i++)
            {
                if (dg1.Rows[i]["设置值"].ToString() != "" && dg1.Rows[i]["设置值"] != null && !object.Equals(dg1.Rows[i]["设置值"], System.DBNull.Value))//3.24改
                {
                    decimal id = Convert.ToDecimal(dg1.Rows[i]["ID"]);
                    decimal value = Convert.ToDecimal(dg1.Rows[i]["设置值"]);
                    string remark = dg1.Rows[i]["备注"].ToString().Replace("'", "''");
                    // True or 1 in any letter case becomes "1", and any other value becomes "0".
                    string hl = dg1.Rows[i]["汇率折合"].ToString().ToLower() == "true" || dg1.Rows[i]["汇率折合"].ToString().ToLower() == "1" ? "1" : "0";
                    sqlStr = "select count(1) from sb_ASTBEB where BEB02=" + id ;
                    sqlStr = Data.GetOneResult(sqlStr);
                    if (sqlStr == "0")//没记录，则需要新增。
                    {
                        sqlStr = "insert into sb_ASTBEB(BEB02,BEB04,BEB80,cFree1) values ("
                            + id + "," + value + ",'" + remark + "','" + hl + "')";
                        sqlList.Add(sqlStr);
                    }
                    else//有记录，则 修改 sb_ASTBEB 表中 BEB04字段值
                    {
                        sqlStr = "update sb_ASTBEB set BEB04 = " + value + ",BEB80='" + remark + "',cFree1='" + hl + "' where BEB02=" + id  ;
                        sqlList.Add(sqlStr);
                    }
                }
            }
            if (Data.ExecuteNonQueryMulti(sqlList))
            {
                MessageBox.Show("保存成功！");
            }
            else
            {
                MessageBox.Show("保存失败！");
            }
        }
    }
}
