/*
 * Tests the main window: its first tab, opening saved profiles by drag and drop with the recent
 * list kept across restarts, and the Window menu commands. The profile test writes the program's
 * real settings file. It therefore keeps that file's earlier text and restores it in finally, or
 * deletes the file if there was none before.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FTP.Tests
{
	public class FrmFTPTests
	{
		[Fact]
		public void StartOpensOneUnnamedTab()
		{
			using (FrmFTP tMain = new FrmFTP())
			{
				// A new main window opens with one child named Unnamed, and its tab page carries
				// the same text.
				TabControl tTabs = TestUtil.Get<TabControl>(tMain, "TabFolders");

				Assert.Single(tMain.MdiChildren);
				Assert.Equal("Unnamed", tMain.MdiChildren[0].Text);
				Assert.Equal("Unnamed", tTabs.TabPages[0].Text);
			}
		}

		[Fact]
		public void SavedProfileOpensByDropAndStaysRecentAfterRestart()
		{
			string sFolder = TestUtil.NewTempFolder();
			string sProfile = sFolder + "site" + ClassOptions.FTP_EXTENSION;
			string sIniFile;
			string sOldIni = null;

			using (FrmFTP tMain = new FrmFTP())
			{
				tMain.Show();
				FrmChild tChild = (FrmChild)tMain.MdiChildren[0];
				TestUtil.Get<Control>(tChild, "EdtServer").Text = "ftp.example.org";
				TestUtil.Get<Control>(tChild, "EdtUser").Text = "anna";
				TestUtil.Get<Control>(tChild, "EdtPassword").Text = "secret";
				TestUtil.Get<Control>(tChild, "EdtPort").Text = "2100";
				// The profile is saved from the child's edit boxes, and the typed password must
				// not appear as plain text in the file.
				Assert.True(tChild.SaveFTPFile(sProfile));
				// The settings file path is taken while the first window is open, so that the file
				// can be restored later.
				sIniFile = tMain.m_tOptions.m_sIniFile;
			}
			Assert.DoesNotContain("secret", File.ReadAllText(sProfile));
			if (File.Exists(sIniFile))
			{
				sOldIni = File.ReadAllText(sIniFile);
			}

			try
			{
				using (FrmFTP tMain = new FrmFTP())
				{
					tMain.Show();
					tMain.m_tOptions.m_bAutoConnectList = false;
					DataObject tData = new DataObject(DataFormats.FileDrop, new[] { sProfile });
					// The drop handler is called directly with a file-drop DataObject. The profile
					// opens as the active child, titled with the file name, and the stored
					// password reads back in full.
					tMain.FrmFTP_DragDrop(tMain, new DragEventArgs(tData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
					FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
					Assert.Equal("site" + ClassOptions.FTP_EXTENSION, tChild.Text);
					Assert.Equal("ftp.example.org", TestUtil.Get<Control>(tChild, "EdtServer").Text);
					Assert.Equal("secret", TestUtil.Get<Control>(tChild, "EdtPassword").Text);
					Assert.Equal("2100", TestUtil.Get<Control>(tChild, "EdtPort").Text);
					// Dropped again: the open tab is shown and no hidden window is left behind
					tMain.FrmFTP_DragDrop(tMain, new DragEventArgs(tData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
					// The first Unnamed child plus the profile's child make two.
					Assert.Equal(2, tMain.MdiChildren.Length);
					// A file that is no profile opens nothing and leaves no hidden window either
					string sBadFile = sFolder + "bad" + ClassOptions.FTP_EXTENSION;
					File.WriteAllText(sBadFile, "this is no profile");
					tData = new DataObject(DataFormats.FileDrop, new[] { sBadFile });
					tMain.FrmFTP_DragDrop(tMain, new DragEventArgs(tData, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
					Assert.Equal(2, tMain.MdiChildren.Length);
					// The window is closed explicitly before the next start; the new instance must
					// list the profile first in MenRecent, with its path in item 0's Tag.
					tMain.Close();
				}
				using (FrmFTP tMain = new FrmFTP())
				{
					ToolStripMenuItem tRecent = TestUtil.Get<ToolStripMenuItem>(tMain, "MenRecent");
					Assert.Equal(sProfile, tRecent.DropDownItems[0].Tag);
				}
			}
			finally
			{
				// If there was no earlier settings file, the one written by the test is deleted;
				// otherwise the saved text is written back.
				if (sOldIni == null)
				{
					File.Delete(sIniFile);
				}
				else
				{
					File.WriteAllText(sIniFile, sOldIni);
				}
				Directory.Delete(sFolder, true);
			}
		}

		[Fact]
		public void WindowMenuTabSwapAndLayout()
		{
			using (FrmFTP tMain = new FrmFTP())
			{
				tMain.Show();
				Assert.Equal(tMain.m_tOptions.m_bAllowMultipleWindows, TestUtil.Get<ToolStripMenuItem>(tMain, "MenAllowMultiple").Checked);
				// Two calls to MenNew_Click add two tabs to the first one, making three.
				TestUtil.Call(tMain, "MenNew_Click", null, EventArgs.Empty);
				TestUtil.Call(tMain, "MenNew_Click", null, EventArgs.Empty);
				TabControl tTabs = TestUtil.Get<TabControl>(tMain, "TabFolders");
				Assert.Equal(3, tTabs.TabPages.Count);

				// Dragging the first tab onto the third: each child must follow its tab.
				TestUtil.Call(tMain, "SwapTabPages", tTabs.TabPages[0], tTabs.TabPages[2]);
				foreach (TabPage tPage in tTabs.TabPages)
				{
					// Each tab's Tag holds its child, and that child's m_tTabPage must point back
					// to the same page after the swap.
					Assert.Same(tPage, ((FrmChild)tPage.Tag).m_tTabPage);
				}

				FrmChild tChild = (FrmChild)tMain.ActiveMdiChild;
				Panel tLocal = TestUtil.Get<Panel>(tChild, "PnlLocal");
				// The local panel starts docked left, and SwitchLayout moves it to the top.
				Assert.Equal(DockStyle.Left, tLocal.Dock);
				tChild.PerformAction(FrmChild.ActionType.SwitchLayout);
				Assert.Equal(DockStyle.Top, tLocal.Dock);
			}
		}
	}
}
