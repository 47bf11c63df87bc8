/*
 * Runs the FTP client's real main window and its tab against live servers, reaching private
 * handlers, fields and timers by reflection. Each test gets a fresh server folder under
 * FTP_TEST_ROOT and a local temporary folder. The server folder is also written and checked
 * directly through the local file system, so that root must be reachable from both sides. The
 * constructor opens the window and fills in the connection fields. Actions then run as handler
 * calls, and the test pumps messages until the worker, scans and timers are idle. Modal boxes are
 * answered by polling timers, and Dispose closes the connection before removing both folders.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FTP.Tests
{
	// Remote operations through a real main window and its tab, against the servers .ci/run starts.
	// Host, ports, user and the server folder come from the FTP_TEST_* settings.
	public class RemoteTests : IDisposable
	{
		/// <summary>
		/// An empty or missing variable fails the test through the assertion instead of returning
		/// null.
		/// </summary>
		static string Setting(string sName)
		{
			string sValue = Environment.GetEnvironmentVariable(sName);
			Assert.False(string.IsNullOrEmpty(sValue), sName + " is not set (see README)");
			return sValue;
		}

		private FrmFTP m_tMain;
		private FrmChild m_tChild;
		private string m_sRemote;
		private string m_sLocal;

		public RemoteTests()
		{
			// The GUID in "N" form is 32 hex digits with no dashes, so tests never share a folder.
			// The trailing slash lets helpers append names directly, as in m_sRemote + "sub/".
			m_sRemote = Setting("FTP_TEST_ROOT") + "/" + Guid.NewGuid().ToString("N") + "/";
			Directory.CreateDirectory(m_sRemote);
			// The returned folder already ends with the directory separator, matching how
			// m_sRemote is joined.
			m_sLocal = TestUtil.NewTempFolder();

			m_tMain = new FrmFTP();
			m_tMain.Show();
			// After Show the window is expected to hold its single tab at index 0.
			m_tChild = (FrmChild)m_tMain.MdiChildren[0];
			Control("EdtServer").Text = Setting("FTP_TEST_HOST");
			Control("EdtUser").Text = Setting("FTP_TEST_USER");
			Control("EdtPassword").Text = Setting("FTP_TEST_PASSWORD");
			Control("EdtPort").Text = Setting("FTP_TEST_PORT");
		}

		public void Dispose()
		{
			// The connection is closed and the window disposed before Settle finalizes what the
			// window left, and only then are the folders removed.
			Client().CloseFTPConnectionDelg();
			m_tMain.m_tOptions.DeleteAllTempFiles();
			m_tMain.Dispose();
			FinalizeBetweenTestsAttribute.Settle();
			Directory.Delete(m_sRemote, true);
			Directory.Delete(m_sLocal, true);
		}

		private Control Control(string sName)
		{
			// GetField returns null for an unknown name, so a misspelt field fails here with a
			// NullReferenceException rather than an assertion.
			return TestUtil.Get<Control>(m_tChild, sName);
		}

		private ListView Remote { get { return TestUtil.Get<ListView>(m_tChild, "LisRemote"); } }
		private ListView Local { get { return TestUtil.Get<ListView>(m_tChild, "LisLocal"); } }

		private ClassFTPBase Client()
		{
			// The client is fetched on every call because the settings dialog can swap it, as the
			// SFTP test shows when it later finds a ClassFTPS.
			return (ClassFTPBase)TestUtil.Call(m_tChild, "GetCurrentFTPClient");
		}

		private void Click(string sHandler)
		{
			// The private handler is invoked directly with a null sender and empty event args, so
			// no real click message passes through the button.
			TestUtil.Call(m_tChild, sHandler, null, EventArgs.Empty);
		}

		// A failed connect shows an error box: it is answered, and the user's second try is made
		// (FluentFTP 33 under Mono now and then loses a socket read or the socket itself while
		// connecting); a second failure fails the test instead of waiting.
		private void Connect()
		{
			// A one-element array lets AnswerBoxes raise a count that this method can still read
			// after the call.
			int[] iaBoxes = { 0 };
			using (AnswerBoxes("BtnOK", iaBoxes))
			{
				// There are at most two attempts, and the loop skips the click entirely if the
				// client is already connected.
				for (int iTry = 0; iTry < 2 && !Client().IsConnectedDelg(); iTry++)
				{
					// The box count is taken before each click. For example, if the first try
					// fails the count goes from 0 to 1, which is more than iBoxes, so the wait
					// ends and the second try runs.
					int iBoxes = iaBoxes[0];
					Click("BtnConnect_Click");
					Assert.True(TestUtil.Pump(() => (Client().IsConnectedDelg() || iaBoxes[0] > iBoxes) && !IsBusy()));
				}
			}
			// After two failed tries this fails at once instead of waiting again.
			Assert.True(Client().IsConnectedDelg(), "not connected");
		}

		private bool IsBusy()
		{
			Thread tThread = TestUtil.Get<Thread>(m_tChild, "m_tProcessThread");
			// The tab counts as busy while its worker thread is alive, the client is scanning, or
			// the processing timer is running.
			return (tThread != null && tThread.IsAlive) || Client().IsScanningDelg() || TestUtil.Get<System.Windows.Forms.Timer>(m_tChild, "TimProcessing").Enabled;
		}

		private void WaitIdle()
		{
			// WaitIdle also waits for both scan timers, with a 60 s limit instead of Pump's
			// default 20 s.
			Assert.True(TestUtil.Pump(() => !IsBusy() && !TestUtil.Get<System.Windows.Forms.Timer>(m_tChild, "TimRemoteScan").Enabled
				&& !TestUtil.Get<System.Windows.Forms.Timer>(m_tChild, "TimLocalScan").Enabled, 60000), "still busy");
		}

		private void ListRemote(string sFolder)
		{
			Control("CbbRemoteFolder").Text = sFolder;
			Click("BtnRemoteFolderList_Click");
			WaitIdle();
		}

		private void ListLocal(string sFolder)
		{
			m_tChild.ListFolderContent(sFolder);
			WaitIdle();
		}

		private static string[] Names(ListView tList)
		{
			string[] saNames = new string[tList.Items.Count];
			for (int i = 0; i < saNames.Length; i++)
			{
				saNames[i] = tList.Items[i].Text;
			}
			// Sorting makes the result independent of list order, so the expected arrays are
			// written in sorted order.
			Array.Sort(saNames);
			return saNames;
		}

		private static void Select(ListView tList, string sName)
		{
			tList.Focus();
			foreach (ListViewItem tItem in tList.Items)
			{
				// Every other item is deselected, so a name not in the list leaves nothing
				// selected.
				tItem.Selected = tItem.Text == sName;
			}
		}

		private static void MakeTree(string sFolder)
		{
			// This builds top.txt, sub/a.txt and sub/deep/b.txt, giving one file at the top and
			// one at each nested level. sFolder must end with a separator.
			Directory.CreateDirectory(sFolder + "sub/deep");
			File.WriteAllText(sFolder + "top.txt", "top");
			File.WriteAllText(sFolder + "sub/a.txt", "alpha");
			File.WriteAllText(sFolder + "sub/deep/b.txt", "beta");
		}

		// Answers every message box with the button named sButton, and counts the boxes.
		private System.Windows.Forms.Timer AnswerBoxes(string sButton, int[] iaCount)
		{
			// Disposing the returned timer, as the using blocks do, stops the answering.
			return TestUtil.Answer<FrmMessageBox>(tBox =>
			{
				iaCount[0]++;
				TestUtil.Get<Button>(tBox, sButton).PerformClick();
			});
		}

		// The text of the box that a double-click on the connected indicator shows.
		private string ServerInformation()
		{
			// The timer callback fills sText while the box is open. If no box appears, the method
			// returns an empty string.
			string sText = "";
			using (TestUtil.Answer<FrmMessageBox>(tBox =>
			{
				sText = TestUtil.Get<Label>(tBox, "LblMessage").Text;
				TestUtil.Get<Button>(tBox, "BtnOK").PerformClick();
			}))
			{
				Click("PctConnected_DoubleClick");
			}
			return sText;
		}

		[Fact]
		public void ConnectDisconnectAndWrongPassword()
		{
			Connect();
			Assert.True(TestUtil.Pump(() => Control("PctConnected").Visible));
			string sInfo = ServerInformation();
			Assert.Contains("User: " + Setting("FTP_TEST_USER"), sInfo);
			// The information box must name the user but never show the password.
			Assert.DoesNotContain(Setting("FTP_TEST_PASSWORD"), sInfo);
			Click("BtnDisconnect_Click");
			Assert.False(Client().IsConnectedDelg());

			int[] iaBoxes = { 0 };
			using (AnswerBoxes("BtnOK", iaBoxes))
			{
				Control("EdtPassword").Text = "wrong";
				Click("BtnConnect_Click");
				// Exactly one error box is expected, and the worker must be idle before the test
				// moves on.
				Assert.True(TestUtil.Pump(() => iaBoxes[0] == 1 && !IsBusy()), "no error box");
			}
			Assert.False(Client().IsConnectedDelg());
		}

		[Fact]
		public void ListFolderAndParent()
		{
			MakeTree(m_sRemote);
			Connect();
			ListRemote(m_sRemote + "sub/");
			Assert.Equal(new[] { "a.txt", "deep" }, Names(Remote));

			Click("BtnRemoteParent_Click");
			WaitIdle();
			// The parent of m_sRemote + "sub/" is expected to come back with its trailing slash.
			Assert.Equal(m_sRemote, Control("CbbRemoteFolder").Text);
			Assert.Equal(new[] { "sub", "top.txt" }, Names(Remote));

			// Double-click: a folder is entered, a file is downloaded to a temporary file.
			Select(Remote, "sub");
			Click("LisRemote_DoubleClick");
			WaitIdle();
			Assert.Equal(new[] { "a.txt", "deep" }, Names(Remote));
			Select(Remote, "a.txt");
			Click("LisRemote_DoubleClick");
			// The temporary copy is read straight after the handler returns, with no WaitIdle in
			// between.
			Assert.Equal("alpha", File.ReadAllText(m_tMain.m_tOptions.m_sAppDir + ClassOptions.FTP_TEMPFILE_PREFIX + "a.txt"));
		}

		[Fact]
		public void FtpSettingsDialogSwitchesToExplicitTls()
		{
			MakeTree(m_sRemote);
			using (TestUtil.Answer<FrmFTPSettings>(tDialog =>
			{
				TestUtil.Get<ComboBox>(tDialog, "CbbEncyrptionMode").SelectedIndex = 2;
				TestUtil.Get<Control>(tDialog, "CbbEncoding").Text = "windows-1252";
				TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick();
			}))
			{
				m_tChild.PerformAction(FrmChild.ActionType.FTPSettings);
			}
			// Opened again and confirmed, the dialog keeps the charset.
			using (TestUtil.Answer<FrmFTPSettings>(tDialog => TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick()))
			{
				// Confirming the dialog a second time without changes must keep windows-1252. The
				// code page check then shows it reached the client before connecting.
				m_tChild.PerformAction(FrmChild.ActionType.FTPSettings);
			}
			Assert.Equal(1252, ((ClassFTP)Client()).m_tFTPClient.Encoding.CodePage);
			Connect();
			Assert.True(((ClassFTP)Client()).m_tFTPClient.IsEncrypted);
			ListRemote(m_sRemote);
			Assert.Equal(new[] { "sub", "top.txt" }, Names(Remote));
		}

		[Fact]
		public void UploadFolderWithSubfolderAsksBeforeReplacing()
		{
			MakeTree(m_sLocal);
			Connect();
			// The folder is given without its trailing slash, while the log line below expects
			// paths joined with a slash.
			ListRemote(m_sRemote.TrimEnd('/'));
			ListLocal(m_sLocal);
			Select(Local, "sub");
			// Logging is on only around this upload, so the checked line comes from it.
			m_tMain.m_tOptions.m_bEnableLog = true;
			Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Upload));
			WaitIdle();
			m_tMain.m_tOptions.m_bEnableLog = false;
			Assert.Contains(m_sLocal + "sub/deep/b.txt -> " + m_sRemote + "sub/deep/b.txt => OK.", File.ReadAllText(m_tMain.m_tOptions.m_sLogFile));
			Assert.Equal("alpha", File.ReadAllText(m_sRemote + "sub/a.txt"));
			Assert.Equal("beta", File.ReadAllText(m_sRemote + "sub/deep/b.txt"));
			// After the upload the remote list is refreshed and holds only the uploaded folder.
			Assert.Equal(new[] { "sub" }, Names(Remote));

			// Again, with changed files: "No to all" keeps both remote files after one question.
			File.WriteAllText(m_sLocal + "sub/a.txt", "changed");
			File.WriteAllText(m_sLocal + "sub/deep/b.txt", "changed");
			int[] iaBoxes = { 0 };
			using (AnswerBoxes("BtnNoToAll", iaBoxes))
			{
				Select(Local, "sub");
				m_tChild.PerformAction(FrmChild.ActionType.Upload);
				WaitIdle();
			}
			// Two changed files inside nested folders produce only one question once "No to all"
			// is chosen.
			Assert.Equal(1, iaBoxes[0]);
			Assert.Equal("alpha", File.ReadAllText(m_sRemote + "sub/a.txt"));
			Assert.Equal("beta", File.ReadAllText(m_sRemote + "sub/deep/b.txt"));
		}

		[Fact]
		public void DownloadFolderWithSubfolder()
		{
			MakeTree(m_sRemote);
			Connect();
			ListRemote(m_sRemote.TrimEnd('/'));
			ListLocal(m_sLocal);
			// The local folder box sets where the download lands.
			Control("CbbLocalFolder").Text = m_sLocal.TrimEnd('/');
			Select(Remote, "sub");
			Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Download));
			WaitIdle();
			Assert.Equal("alpha", File.ReadAllText(m_sLocal + "sub/a.txt"));
			Assert.Equal("beta", File.ReadAllText(m_sLocal + "sub/deep/b.txt"));
			Assert.Equal(new[] { "sub" }, Names(Local));
		}

		[Fact]
		public void RenameAndCreateFolder()
		{
			MakeTree(m_sRemote);
			Connect();
			ListRemote(m_sRemote);
			Select(Remote, "top.txt");
			// The input box is answered by setting its text and DialogResult, not by clicking a
			// button.
			using (TestUtil.Answer<FrmInput>(tInput => { tInput.SetInputText("renamed.txt"); tInput.DialogResult = DialogResult.OK; }))
			{
				Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Rename));
			}
			Assert.True(File.Exists(m_sRemote + "renamed.txt"));
			Assert.False(File.Exists(m_sRemote + "top.txt"));

			ListRemote(m_sRemote.TrimEnd('/'));
			Remote.Focus();
			using (TestUtil.Answer<FrmInput>(tInput => { tInput.SetInputText("made"); tInput.DialogResult = DialogResult.OK; }))
			{
				Assert.True(m_tChild.PerformAction(FrmChild.ActionType.CreateFolder));
			}
			WaitIdle();
			Assert.True(Directory.Exists(m_sRemote + "made"));
			Assert.Contains("made", Names(Remote));
		}

		[Fact]
		public void DeleteFolderWithContentInServerStartFolder()
		{
			// An empty folder box lists the server's start folder, the test user's home that
			// holds FTP_TEST_ROOT; the deletion must stop there.
			string sName = Path.GetFileName(m_sRemote.TrimEnd('/'));
			// This folder sits beside FTP_TEST_ROOT in its parent. For example, root /home/u/r
			// gives /home/u/<guid>/, which is reachable by name from the user's home.
			string sFolder = Path.GetDirectoryName(Setting("FTP_TEST_ROOT")) + "/" + sName + "/";
			try
			{
				MakeTree(sFolder);
				Connect();
				ListRemote("");
				Select(Remote, sName);
				int[] iaBoxes = { 0 };
				using (AnswerBoxes("BtnYesToAll", iaBoxes))
				{
					Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Delete));
					WaitIdle();
				}
				// Yes to all on the first question covers the whole nested tree.
				Assert.Equal(1, iaBoxes[0]);
				Assert.False(Directory.Exists(sFolder));
				// Only the selected folder goes; the per-test folder next to it must survive.
				Assert.True(Directory.Exists(m_sRemote));
				Assert.DoesNotContain(sName, Names(Remote));
			}
			finally
			{
				if (Directory.Exists(sFolder))
				{
					// Dispose deletes only m_sRemote, so this sibling is removed here even when an
					// assertion fails.
					Directory.Delete(sFolder, true);
				}
			}
		}

		[Fact]
		public void ShredOverwritesAndDeletes()
		{
			MakeTree(m_sRemote);
			// An empty file covers shredding at zero length.
			File.WriteAllText(m_sRemote + "empty.txt", "");
			Connect();
			ListRemote(m_sRemote);
			Remote.Focus();
			foreach (ListViewItem tItem in Remote.Items)
			{
				// Only the .txt files are picked, so the sub folder is left for the later steps.
				tItem.Selected = tItem.Text.EndsWith(".txt");
			}
			int[] iaBoxes = { 0 };
			using (AnswerBoxes("BtnYesToAll", iaBoxes))
			{
				Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Shred));
				WaitIdle();
			}
			Assert.False(File.Exists(m_sRemote + "top.txt"));
			Assert.False(File.Exists(m_sRemote + "empty.txt"));
			Assert.True(Directory.Exists(m_sRemote + "sub"));

			// Stop while the first file of a folder is shredded: the rest of the folder stays.
			File.WriteAllBytes(m_sRemote + "sub/a.bin", new byte[1 << 20]);
			int iBlockSize = m_tMain.m_tOptions.m_iTransferBlockSize;
			m_tMain.m_tOptions.m_iTransferBlockSize = 1024;
			Select(Remote, "sub");
			using (AnswerBoxes("BtnYesToAll", iaBoxes))
			{
				bool[] baStopped = TestUtil.StopShredAt(m_tChild, "a.bin");
				Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Shred));
				Assert.True(TestUtil.Pump(() => baStopped[0]));
				WaitIdle();
			}
			m_tMain.m_tOptions.m_iTransferBlockSize = iBlockSize;
			// The file being shredded at the stop is gone, while its folder's other files keep
			// their content.
			Assert.False(File.Exists(m_sRemote + "sub/a.bin"));
			Assert.Equal("alpha", File.ReadAllText(m_sRemote + "sub/a.txt"));
			Assert.Equal("beta", File.ReadAllText(m_sRemote + "sub/deep/b.txt"));

			// "No" for one file of the folder: that file stays, the others are shredded.
			Select(Remote, "sub");
			using (TestUtil.Answer<FrmMessageBox>(tBox =>
			{
				// The answer depends on the box text: the question naming a.txt gets No, and every
				// other question gets Yes.
				bool bKeep = TestUtil.Get<Label>(tBox, "LblMessage").Text.Contains("a.txt");
				TestUtil.Get<Button>(tBox, bKeep ? "BtnNo" : "BtnYes").PerformClick();
			}))
			{
				Assert.True(m_tChild.PerformAction(FrmChild.ActionType.Shred));
				WaitIdle();
			}
			Assert.Equal("alpha", File.ReadAllText(m_sRemote + "sub/a.txt"));
			Assert.False(File.Exists(m_sRemote + "sub/deep/b.txt"));
		}

		[Fact]
		public void SftpListsAndTransfersAfterUseSftpClient()
		{
			MakeTree(m_sRemote);
			// SFTP runs on its own port, set before the client is switched.
			Control("EdtPort").Text = Setting("SFTP_TEST_PORT");
			using (TestUtil.Answer<FrmFTPSettings>(tDialog =>
			{
				TestUtil.Get<CheckBox>(tDialog, "ChkUseSFTP").Checked = true;
				TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick();
			}))
			{
				m_tChild.PerformAction(FrmChild.ActionType.FTPSettings);
			}
			Assert.IsType<ClassFTPS>(Client());

			// A wrong password first: the corrected one must be used by the next connect.
			Control("EdtPassword").Text = "wrong";
			int[] iaBoxes = { 0 };
			using (AnswerBoxes("BtnOK", iaBoxes))
			{
				Click("BtnConnect_Click");
				Assert.True(TestUtil.Pump(() => iaBoxes[0] == 1 && !IsBusy()), "no error box");
			}
			Control("EdtPassword").Text = Setting("FTP_TEST_PASSWORD");
			Connect();
			// The SFTP client must also keep the password out of the information box.
			Assert.DoesNotContain(Setting("FTP_TEST_PASSWORD"), ServerInformation());

			ListRemote(m_sRemote);
			Assert.Equal(new[] { "sub", "top.txt" }, Names(Remote));
			ListLocal(m_sLocal);
			Select(Remote, "sub");
			m_tChild.PerformAction(FrmChild.ActionType.Download);
			WaitIdle();
			Assert.Equal("beta", File.ReadAllText(m_sLocal + "sub/deep/b.txt"));
		}
	}
}
