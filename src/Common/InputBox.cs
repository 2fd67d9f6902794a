/*
 * Shows a fixed-size modal dialog with a prompt, a text box prefilled from value and two buttons,
 * and reports which button closed it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace YCH.Windows.Forms
{
	/// <summary>
	/// 带输入框的消息框
	/// </summary>
	public class MessageBox
	{
		/// <summary>
		/// 显示输入框；按第一个按钮返回 1，value 取输入的文字，否则返回 2
		/// </summary>
		public static int Show(string prompt, string caption, ref string value, int defaultButton, string okText, string cancelText)
		{
			// ShowDialog does not dispose the form when it closes, so using disposes the form and
			// its controls.
			using (System.Windows.Forms.Form frm = new System.Windows.Forms.Form())
			{
				Label label = new Label();
				TextBox textBox = new TextBox();
				Button btnOk = new Button();
				Button btnCancel = new Button();
				label.Text = prompt;
				label.SetBounds(9, 12, 300, 20);
				textBox.Text = value;
				textBox.SetBounds(12, 36, 294, 21);
				btnOk.Text = okText;
				btnOk.DialogResult = DialogResult.OK;
				btnOk.SetBounds(150, 68, 75, 23);
				btnCancel.Text = cancelText;
				btnCancel.DialogResult = DialogResult.Cancel;
				btnCancel.SetBounds(231, 68, 75, 23);
				frm.Text = caption;
				frm.ClientSize = new Size(318, 100);
				frm.Controls.AddRange(new Control[] { label, textBox, btnOk, btnCancel });
				frm.FormBorderStyle = FormBorderStyle.FixedDialog;
				frm.StartPosition = FormStartPosition.CenterScreen;
				frm.MinimizeBox = false;
				frm.MaximizeBox = false;
				// Only defaultButton 1 makes Enter press OK; any other value makes Enter cancel.
				frm.AcceptButton = defaultButton == 1 ? btnOk : btnCancel;
				frm.CancelButton = btnCancel;
				// Escape, the close box and the second button all give a result other than OK, so
				// the method returns 2 and value keeps what the caller passed.
				if (frm.ShowDialog() != DialogResult.OK)
					return 2;
				value = textBox.Text;
				return 1;
			}
		}
	}
}
