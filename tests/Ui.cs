using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CWBB.Tests
{
	/// <summary>
	/// Drives the screens as a user would: runs a test on its own UI thread, answers the modal dialogs
	/// it opens (message boxes, file dialogs, the program's own dialogs) and records the messages shown.
	/// </summary>
	static class Ui
	{
		public static readonly List<string> Messages = new List<string>();
		static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		static readonly HashSet<Form> seen = new HashSet<Form>();

		public static string Root
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(dir, "run.sh"))) dir = Path.GetDirectoryName(dir);
				return dir;
			}
		}

		/// <summary>Loads a fresh demo database.</summary>
		public static void ResetDatabase()
		{
			Process p = Process.Start(new ProcessStartInfo("bash", "stubs/SqlServerOnMariaDb/mariadb.sh") { WorkingDirectory = Root, UseShellExecute = false });
			p.WaitForExit();
			if (p.ExitCode != 0) throw new Exception("mariadb.sh failed");
		}

		/// <summary>Runs the body on a UI thread of its own, on a fresh database; closes what it opened.</summary>
		public static void Run(Action body)
		{
			ResetDatabase();
			Exception error = null;
			Thread t = new Thread(() =>
			{
				StartTimer();
				ThreadExceptionEventHandler caught = (s, e) => { if (error == null) error = e.Exception; };
				Application.ThreadException += caught;
				try { body(); }
				catch (Exception e) { if (error == null) error = e; }
				Application.ThreadException -= caught;
				timer.Stop();
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			});
			lock (answers) { answers.Clear(); Messages.Clear(); seen.Clear(); }
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			if (!t.Join(180000)) throw new TimeoutException();
			if (error != null) throw new Exception(error.ToString(), error);
		}

		/// <summary>Queues what to do with the next dialogs that open, in order.</summary>
		public static void Expect(params Action<Form>[] handlers)
		{
			lock (answers) foreach (Action<Form> h in handlers) answers.Enqueue(h);
		}

		/// <summary>A message box: pressed with its first button (OK or Yes).</summary>
		public static readonly Action<Form> Ok = f => Button(f, 0);
		/// <summary>A message box: pressed with its second button (No or Cancel).</summary>
		public static readonly Action<Form> No = f => Button(f, 1);

		/// <summary>A file dialog: the files typed in, then Open (Save).</summary>
		public static Action<Form> Files(params string[] names)
		{
			return f =>
			{
				Label label = f.Controls.OfType<Label>().First(l => l.Text == "File name:");
				ComboBox box = f.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First();
				box.Text = names.Length == 1 ? names[0] : string.Join(" ", names.Select(n => "\"" + n + "\""));
				f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
			};
		}

		static void Button(Form f, int index)
		{
			((Button[])Field(f, "buttons"))[index].PerformClick();
		}

		static System.Windows.Forms.Timer timer;

		static void StartTimer()
		{
			if (timer != null) timer.Stop();
			timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate { Answer(); };
			timer.Start();
		}

		static void Answer()
		{
			// one dialog a tick, the newest first: one shown over another is closed before it, as a user does
			foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToArray())
			{
				if (!f.Visible || !f.Modal) continue;
				Action<Form> handler;
				lock (answers)
				{
					bool message = f.GetType().Name == "MessageBoxForm";
					if (seen.Contains(f) || (answers.Count == 0 && !message)) continue;
					seen.Add(f);
					if (message) Messages.Add((string)Field(f, "msgbox_text"));
					// a message nobody expected is recorded and closed with OK
					handler = answers.Count == 0 ? Ok : answers.Dequeue();
				}
				// a busy timer does not tick again: a fresh one answers the dialogs the handler opens
				StartTimer();
				handler(f);
				return;
			}
		}

		/// <summary>Pumps events until the condition holds.</summary>
		public static void WaitFor(Func<bool> condition, int seconds = 60)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end) throw new TimeoutException("waited in vain; messages: " + string.Join(" | ", Messages));
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>Waits for the message a background job shows, and until it is closed.</summary>
		public static string WaitForMessage(int before)
		{
			WaitFor(() => Messages.Count > before && !Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"));
			return Messages.Last();
		}

		/// <summary>Waits until every queued answer was used.</summary>
		public static void Answered()
		{
			WaitFor(() => { lock (answers) return answers.Count == 0; });
			Application.DoEvents();
		}

		public static object Field(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (fi != null) return fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		public static T Get<T>(object o, string name)
		{
			return (T)Field(o, name);
		}

		/// <summary>Raises a control's event the way the user's action does (OnDoubleClick, OnMouseUp, OnPopup ...).</summary>
		public static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(control, new object[] { e });
		}

		/// <summary>Opens the main window and the screen behind one of its menu items.</summary>
		public static T Open<T>(string menuItem) where T : Form
		{
			MainForm main = new MainForm();
			main.Show();
			Get<MenuItem>(main, menuItem).PerformClick();
			Application.DoEvents();
			return Application.OpenForms.OfType<T>().Last();
		}
	}
}
