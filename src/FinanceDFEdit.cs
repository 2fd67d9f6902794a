/*
 * Edits one row of sb_ASTDFA. When m_Id is -1, Save inserts a new row tied to m_ReportId.
 * Otherwise Load fills the boxes from row DFA01 = m_Id and Save updates that row. Save validates
 * first and writes through Data.ExecuteNonQuery. Only a successful write sets Updated and
 * DialogResult.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CWBB
{
	/// <summary>
	/// 大额费用编辑：id 为 -1 时新增，否则修改该条费用
	/// </summary>
	public class FinanceDFEdit : RalvaNixCommon.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.TextBox txtNo;
		private System.Windows.Forms.TextBox txtSummary;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Written to DFA02, and only when inserting.
		/// </summary>
		private string m_ReportId;
		/// <summary>
		/// Set to -1 for a new record; otherwise it is the DFA01 key of the row to edit.
		/// </summary>
		private decimal m_Id;

		/// <summary>
		/// 是否保存过
		/// </summary>
		public bool Updated = false;

		public FinanceDFEdit(string reportId, decimal id)
		{
			m_ReportId = reportId;
			m_Id = id;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.txtNo = new System.Windows.Forms.TextBox();
			this.txtSummary = new System.Windows.Forms.TextBox();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.label1.Text = "日    期";
			this.label1.SetBounds(16, 19, 60, 17);
			this.label2.Text = "凭证号数";
			this.label2.SetBounds(16, 49, 60, 17);
			this.label3.Text = "摘    要";
			this.label3.SetBounds(16, 79, 60, 17);
			this.label4.Text = "支    出";
			this.label4.SetBounds(16, 109, 60, 17);
			this.label5.Text = "备    注";
			this.label5.SetBounds(16, 139, 60, 17);
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.SetBounds(88, 16, 120, 21);
			this.txtNo.SetBounds(88, 46, 240, 21);
			this.txtSummary.SetBounds(88, 76, 240, 21);
			this.txtAmount.SetBounds(88, 106, 120, 21);
			this.txtNote.SetBounds(88, 136, 240, 21);
			this.btnSave.Text = "保存";
			this.btnSave.SetBounds(168, 172, 72, 23);
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnCancel.Text = "取消";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.SetBounds(256, 172, 72, 23);
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 208);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.label2, this.label3, this.label4, this.label5, this.dtpDate,
				this.txtNo, this.txtSummary, this.txtAmount, this.txtNote, this.btnSave, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FinanceDFEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "大额费用";
			this.Load += new System.EventHandler(this.FinanceDFEdit_Load);
			this.ResumeLayout(false);
		}

		private void FinanceDFEdit_Load(object sender, System.EventArgs e)
		{
			// A new record keeps the picker's default date and empty text boxes.
			if (m_Id == -1) return;
			DataTable dt = Common.Data.GetDataTable("select DFA03,DFA04,DFA05,DFA06,DFA80 from sb_ASTDFA where DFA01=@p0", m_Id);
			if (dt.Rows.Count == 0) return;
			DataRow dr = dt.Rows[0];
			dtpDate.Value = Convert.ToDateTime(dr["DFA03"]);
			txtNo.Text = dr["DFA04"].ToString();
			txtSummary.Text = dr["DFA05"].ToString();
			txtAmount.Text = dr["DFA06"].ToString();
			txtNote.Text = dr["DFA80"].ToString();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			decimal amount;
			if (txtSummary.Text.Trim() == "")
			{
				MessageBox.Show("摘要不能为空！");
				return;
			}
			// Parsed with the current culture, so "12.50" passes while "" or "abc" stops the save.
			if (!decimal.TryParse(txtAmount.Text, out amount))
			{
				MessageBox.Show("支出必须是数字！");
				return;
			}
			bool ok;
			// The order of the values must match the @p numbers: the insert puts the report id
			// first as @p0, while the update puts the row id last as @p5.
			if (m_Id == -1)
				ok = Common.Data.ExecuteNonQuery("insert into sb_ASTDFA(DFA02,DFA03,DFA04,DFA05,DFA06,DFA80) values(@p0,@p1,@p2,@p3,@p4,@p5)",
					m_ReportId, dtpDate.Value.Date, txtNo.Text, txtSummary.Text, amount, txtNote.Text);
			else
				ok = Common.Data.ExecuteNonQuery("update sb_ASTDFA set DFA03=@p0,DFA04=@p1,DFA05=@p2,DFA06=@p3,DFA80=@p4 where DFA01=@p5",
					dtpDate.Value.Date, txtNo.Text, txtSummary.Text, amount, txtNote.Text, m_Id);
			if (!ok)
			{
				MessageBox.Show("保存失败！");
				return;
			}
			Updated = true;
			// btnSave has no DialogResult of its own, so only this line closes a modal dialog; a
			// failed check or save leaves the form open.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
