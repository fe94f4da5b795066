using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Drives forms as a user would: each expected step runs, in order, on the next visible form
	/// that it matches, from the message loop of the modal dialog or of Pump.
	/// </summary>
	internal static class FormDriver
	{
		private static readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private static Timer timer;
		private static DateTime waiting_since;
		private static string failure;

		/// <summary>
		/// Mono's file dialogs open in the folder last used, kept per user; when that folder is
		/// gone (an earlier checkout), they stop on a message box, and when it is the temp folder
		/// that holds the test images, the first one does not open. They open here.
		/// </summary>
		static FormDriver()
		{
			Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
			if (config == null) return;
			config.GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Environment.CurrentDirectory });
		}

		/// <summary>The next visible form of type T gets the action.</summary>
		public static void Expect<T>(Action<T> action) where T : Form
		{
			Expect(form => form is T, form => action((T)form));
		}

		/// <summary>The next visible form whose caption is this gets the action (message boxes).</summary>
		public static void Expect(string caption, Action<Form> action)
		{
			Expect(form => form.Text == caption, action);
		}

		public static void Expect(Func<Form, bool> match, Action<Form> action)
		{
			if (steps.Count == 0) waiting_since = DateTime.Now;
			steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, action));
			if (timer != null) return;
			timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) => Step();
			timer.Start();
		}

		private static void Step()
		{
			if (steps.Count == 0) return;
			if (DateTime.Now > waiting_since.AddSeconds(10))
			{
				Fail("no form came for step " + (steps.Count) + " from the end");
				return;
			}
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && steps.Peek().Key(f));
			if (form == null) return;
			Action<Form> action = steps.Dequeue().Value;
			waiting_since = DateTime.Now;
			// Posted, not run in Tick: a modal form opened from a Tick handler stops the timer.
			form.BeginInvoke((Action)(() =>
			{
				try
				{
					action(form);
				}
				catch (Exception e)
				{
					Fail(e.ToString());
				}
			}));
		}

		/// <summary>
		/// Keeps the first failure for Done and closes the modal forms, so that the test goes on
		/// to fail instead of hanging.
		/// </summary>
		private static void Fail(string message)
		{
			if (failure == null) failure = message;
			steps.Clear();
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
				form.Close();
		}

		/// <summary>Runs the message loop until the condition holds; fails after a few seconds.</summary>
		public static void Pump(Func<bool> until)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!until())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>Fails when a step failed or did not run, and forgets the rest.</summary>
		public static void Done()
		{
			int left = steps.Count;
			string failed = failure;
			steps.Clear();
			failure = null;
			if (timer != null) timer.Dispose();
			timer = null;
			Assert.Null(failed);
			Assert.Equal(0, left);
		}

		/// <summary>Clicks the button (on a form or a message box) whose text, without '&amp;', is this.</summary>
		public static void Click(Control parent, string text)
		{
			Control button = Find(parent, c => c is IButtonControl && c.Text.Replace("&", "") == text);
			Assert.NotNull(button);
			((IButtonControl)button).PerformClick();
		}

		public static Control Find(Control parent, Func<Control, bool> match)
		{
			foreach (Control child in parent.Controls)
			{
				if (match(child)) return child;
				Control found = Find(child, match);
				if (found != null) return found;
			}
			return null;
		}
	}
}
