/*
 * Drives real FrmFTP windows and answers the dialogs they open through TestUtil.Answer, whose
 * callback runs for each matching dialog while the action that opened it waits. Each file test
 * works in a fresh temporary folder that is removed in finally. It lists that folder in the local
 * pane of the first tab and focuses the list before acting on the selection. Background work is
 * awaited by pumping messages until FrmChild's m_tProcessThread is no longer alive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FTP.Tests
{
	// Message box, input, properties and info dialogs, answered from the test while the code
	// that opens them waits.
	public class DialogTests
	{
		// Lists sFolder in the local list of a new main window's tab and gives that list the focus.
		private static void RunOnLocalList(string sFolder, int iCount, Action<FrmChild, ListView> tAction)
		{
			// The main window is shown so that the child tab exists as MdiChildren[0]; both the
			// item count and the focus are waited for by pumping.
			using (FrmFTP tMain = new FrmFTP())
			{
				tMain.Show();
				FrmChild tChild = (FrmChild)tMain.MdiChildren[0];
				ListView tList = TestUtil.Get<ListView>(tChild, "LisLocal");
				tChild.ListFolderContent(sFolder);
				Assert.True(TestUtil.Pump(() => tList.Items.Count == iCount));
				tList.Focus();
				Assert.True(TestUtil.Pump(() => tList.Focused));
				tAction(tChild, tList);
			}
		}

		[Fact]
		public void LocalDeleteStopsAskingAfterYesToAll()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				foreach (string sName in new[] { "a.txt", "b.txt", "c.txt", "d.txt" })
				{
					File.WriteAllText(sFolder + sName, "x");
				}
				RunOnLocalList(sFolder, 4, (tChild, tList) =>
				{
					List<string> slButtons = new List<string>();
					int iBoxes = 0;
					// The first file is kept with No, the second answer is Yes to all.
					System.Windows.Forms.Timer tTimer = TestUtil.Answer<FrmMessageBox>(tBox =>
					{
						// Records the visible buttons of each box; because the list is cleared
						// first, only the last box's set is compared.
						iBoxes++;
						slButtons.Clear();
						foreach (Control tControl in tBox.Controls)
						{
							if (tControl is Button && tControl.Visible)
							{
								slButtons.Add(tControl.Name);
							}
						}
						TestUtil.Get<Button>(tBox, iBoxes == 1 ? "BtnNo" : "BtnYesToAll").PerformClick();
					});
					foreach (ListViewItem tItem in tList.Items)
					{
						tItem.Selected = true;
					}
					// PerformAction returns true and the delete goes on in m_tProcessThread, which
					// is awaited. A further pump with a condition that never holds then gives any
					// late third box time to appear and be counted.
					Assert.True(tChild.PerformAction(FrmChild.ActionType.Delete));
					Assert.True(TestUtil.Pump(() => !TestUtil.Get<Thread>(tChild, "m_tProcessThread").IsAlive));
					TestUtil.Pump(() => false, 300);
					tTimer.Dispose();

					// Only two boxes appear, because after Yes to all the remaining files go
					// without asking; of the four files, only the one answered No is left.
					Assert.Equal(2, iBoxes);
					Assert.Equal(new[] { "BtnYes", "BtnYesToAll", "BtnNo", "BtnCancel" }, slButtons);
					Assert.Single(Directory.GetFiles(sFolder));
				});
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void LocalShredOfFolderKeepsTheFileAnsweredNo()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				Directory.CreateDirectory(sFolder + "sub");
				File.WriteAllText(sFolder + "sub/keep.txt", "kept");
				File.WriteAllText(sFolder + "sub/gone.txt", "x");
				RunOnLocalList(sFolder, 1, (tChild, tList) =>
				{
					// The box whose message names keep.txt is answered No, and every other box is
					// answered Yes.
					System.Windows.Forms.Timer tTimer = TestUtil.Answer<FrmMessageBox>(tBox =>
					{
						bool bKeep = TestUtil.Get<Label>(tBox, "LblMessage").Text.Contains("keep.txt");
						TestUtil.Get<Button>(tBox, bKeep ? "BtnNo" : "BtnYes").PerformClick();
					});
					tList.Items[0].Selected = true;
					Assert.True(tChild.PerformAction(FrmChild.ActionType.Shred));
					Assert.True(TestUtil.Pump(() => !TestUtil.Get<Thread>(tChild, "m_tProcessThread").IsAlive));
					tTimer.Dispose();

					// Only keep.txt remains in sub, with its content unchanged, so a No leaves the
					// file neither overwritten nor deleted.
					Assert.Equal(new[] { sFolder + "sub/keep.txt" }, Directory.GetFiles(sFolder + "sub"));
					Assert.Equal("kept", File.ReadAllText(sFolder + "sub/keep.txt"));
				});
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void LocalShredStopEndsTheWholeShred()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				// A 1 MiB file shredded with a 1024-byte block size takes 1024 blocks per pass,
				// which gives StopShredAt time to stop inside a.bin. After the stop, a.bin is gone
				// and b.txt must still hold its text.
				File.WriteAllBytes(sFolder + "a.bin", new byte[1 << 20]);
				File.WriteAllText(sFolder + "b.txt", "kept");
				RunOnLocalList(sFolder, 2, (tChild, tList) =>
				{
					ClassOptions tOptions = TestUtil.Get<ClassOptions>(tChild, "m_tOptions");
					int iBlockSize = tOptions.m_iTransferBlockSize;
					tOptions.m_iTransferBlockSize = 1024;
					foreach (ListViewItem tItem in tList.Items)
					{
						tItem.Selected = true;
					}
					bool[] baStopped = TestUtil.StopShredAt(tChild, "a.bin");
					// Yes to all answers the confirmation once; the using disposes the answering
					// timer after the stop has been seen.
					using (TestUtil.Answer<FrmMessageBox>(tBox => TestUtil.Get<Button>(tBox, "BtnYesToAll").PerformClick()))
					{
						Assert.True(tChild.PerformAction(FrmChild.ActionType.Shred));
						Assert.True(TestUtil.Pump(() => baStopped[0]));
					}
					// The block size lives in the tab's options object, so it is put back
					// afterwards.
					tOptions.m_iTransferBlockSize = iBlockSize;

					Assert.False(File.Exists(sFolder + "a.bin"));
					Assert.Equal("kept", File.ReadAllText(sFolder + "b.txt"));
				});
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void LocalRenameAsksForTheNewName()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				File.WriteAllText(sFolder + "old.txt", "x");
				RunOnLocalList(sFolder, 1, (tChild, tList) =>
				{
					string sOffered = null;
					tList.Items[0].Selected = true;
					// Checks that the input dialog offers the current name, then sets new.txt and
					// confirms it.
					using (TestUtil.Answer<FrmInput>(tInput =>
					{
						sOffered = tInput.GetInputText();
						tInput.SetInputText("new.txt");
						TestUtil.Get<Button>(tInput, "BtnOK").PerformClick();
					}))
					{
						Assert.True(tChild.PerformAction(FrmChild.ActionType.Rename));
					}
					Assert.Equal("old.txt", sOffered);
					Assert.Equal(new[] { sFolder + "new.txt" }, Directory.GetFiles(sFolder));
				});
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void LocalPropertiesAreReadFromTheDisk()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				File.WriteAllText(sFolder + "file.txt", "12345");
				RunOnLocalList(sFolder, 1, (tChild, tList) =>
				{
					// Grows after it was listed: the dialog shows the size on the disk
					File.AppendAllText(sFolder + "file.txt", "6789");
					string[] saShown = null;
					tList.Items[0].Selected = true;
					using (TestUtil.Answer<FrmProperties>(tDialog =>
					{
						// Reads the four text boxes and closes the dialog by setting DialogResult.
						// The size must read 9, the five bytes written plus the four appended
						// after listing, and the date uses FTP_DATETIME_FORMAT.
						saShown = new[] { "EdtName", "EdtFolder", "EdtSize", "EdtDate" }.Select(s => TestUtil.Get<TextBox>(tDialog, s).Text).ToArray();
						tDialog.DialogResult = DialogResult.OK;
					}))
					{
						tChild.PerformAction(FrmChild.ActionType.Properties);
					}
					string sDate = File.GetLastWriteTime(sFolder + "file.txt").ToString(ClassOptions.FTP_DATETIME_FORMAT);
					Assert.Equal(new[] { "file.txt", sFolder, "9", sDate }, saShown);
				});
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void InfoShowsTitleAndVersion()
		{
			using (FrmFTP tMain = new FrmFTP())
			{
				string[] saShown = null;
				using (TestUtil.Answer<FrmInfo>(tDialog =>
				{
					saShown = new[] { TestUtil.Get<Label>(tDialog, "LblTitle").Text, TestUtil.Get<Label>(tDialog, "LblVersion").Text };
					TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick();
				}))
				{
					// MenInfo_Click is invoked by name; the version label must end with a space
					// followed by the assembly version.
					TestUtil.Call(tMain, "MenInfo_Click", null, EventArgs.Empty);
				}
				Assert.Equal(ClassOptions.FTP_TITLE, saShown[0]);
				Assert.EndsWith(" " + typeof(FrmFTP).Assembly.GetName().Version.ToString(), saShown[1]);
			}
		}
	}
}
