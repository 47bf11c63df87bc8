using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FTP.Tests
{
	// Drives forms from a test: reaches private members, pumps messages and answers modal dialogs.
	static class TestUtil
	{
		const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Get<T>(object tObject, string sName)
		{
			return (T)tObject.GetType().GetField(sName, ALL).GetValue(tObject);
		}

		public static object Call(object tObject, string sName, params object[] taArgs)
		{
			return tObject.GetType().GetMethod(sName, ALL).Invoke(tObject, taArgs);
		}

		// Runs the message loop until bDone is true; false on time-out.
		public static bool Pump(Func<bool> tDone, int iTimeoutMs = 20000)
		{
			Stopwatch tWatch = Stopwatch.StartNew();
			while (!tDone())
			{
				if (tWatch.ElapsedMilliseconds > iTimeoutMs)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		// Clicks Stop at the first shredding line of the file sName. The click is queued behind that
		// line, so it runs before the worker's next block whatever the machine's speed; the returned
		// flag turns true once the click has ended.
		public static bool[] StopShredAt(FrmChild tChild, string sName)
		{
			bool[] baStopped = { false };
			Label tLabel = Get<Label>(tChild, "LblProcessing");
			EventHandler tStop = null;
			tStop = (s, e) =>
			{
				if (tLabel.Text.StartsWith("Shredding") && tLabel.Text.Contains(sName))
				{
					tLabel.TextChanged -= tStop;
					tChild.BeginInvoke((MethodInvoker)(() =>
					{
						Call(tChild, "BtnStop_Click", null, EventArgs.Empty);
						baStopped[0] = true;
					}));
				}
			};
			tLabel.TextChanged += tStop;
			return baStopped;
		}

		// While the returned timer runs, an open form of type T is handed to tAnswer each time
		// it is shown; tAnswer closes it (e.g. sets DialogResult or clicks a button).
		public static System.Windows.Forms.Timer Answer<T>(Action<T> tAnswer) where T : Form
		{
			System.Windows.Forms.Timer tTimer = new System.Windows.Forms.Timer { Interval = 50 };
			List<Form> tlAnswered = new List<Form>();
			tTimer.Tick += (s, e) =>
			{
				foreach (Form tForm in Application.OpenForms)
				{
					if (tForm is T && tForm.Visible && !tlAnswered.Contains(tForm))
					{
						tlAnswered.Add(tForm);
						tForm.VisibleChanged += (o, a) => tlAnswered.Remove(tForm);
						tAnswer((T)tForm);
						break;
					}
				}
			};
			tTimer.Start();
			return tTimer;
		}

		public static string NewTempFolder()
		{
			string sFolder = Path.Combine(Path.GetTempPath(), "ftptest_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sFolder);
			return sFolder + Path.DirectorySeparatorChar;
		}
	}
}
