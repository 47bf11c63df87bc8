/*
 * Each test answers a dialog through a TestUtil.Answer timer while the menu handler or FrmChild
 * action waits, then checks the effect. The checks cover a font size spread to the open tab, menu
 * texts switched by language, and the page count of a printed list.
 */
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FTP.Tests
{
	// Print preview, options and language dialogs, each opened the way the program opens it.
	public class OptionsLanguagePrintTests
	{
		[Fact]
		public void OptionsOkAppliesFontToOpenTab()
		{
			using (FrmFTP tMain = new FrmFTP())
			{
				Form tChild = tMain.MdiChildren[0];
				// Checks ChkUseFontSettings and types 15, then confirms; OK must carry the size to
				// the main window and to the child that already exists.
				Timer tTimer = TestUtil.Answer<FrmOptions>(tDialog =>
				{
					TestUtil.Get<CheckBox>(tDialog, "ChkUseFontSettings").Checked = true;
					TestUtil.Get<TextBox>(tDialog, "EdtFontSize").Text = "15";
					TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick();
				});

				TestUtil.Call(tMain, "MenOptions_Click", null, null);
				tTimer.Dispose();

				Assert.Equal(15f, tMain.Font.Size);
				Assert.Equal(15f, tChild.Font.Size);
			}
		}

		[Fact]
		public void LanguageDialogSwitchesMenuTexts()
		{
			using (FrmFTP tMain = new FrmFTP())
			{
				Timer tTimer = TestUtil.Answer<FrmLanguage>(tDialog =>
				{
					// Selecting Deutsch must turn the File menu's text into Datei.
					TestUtil.Get<ListBox>(tDialog, "LisLanguages").SelectedItem = "Deutsch";
					TestUtil.Get<Button>(tDialog, "BtnOK").PerformClick();
				});

				TestUtil.Call(tMain, "MenLanguage_Click", null, null);
				tTimer.Dispose();

				Assert.Equal("Datei", TestUtil.Get<ToolStripMenuItem>(tMain, "MenFile").Text);
			}
		}

		[Fact]
		public void ListOf80FilesPreviewsAndPrintsAsTwoPages()
		{
			string sFolder = TestUtil.NewTempFolder();
			try
			{
				// Eighty files, file00.txt to file79.txt, fill the list; the preview must reach
				// page 2 of 2, and printing must raise PrintPage twice.
				for (int i = 0; i < 80; i++)
				{
					File.WriteAllText(sFolder + "file" + i.ToString("00") + ".txt", "x");
				}
				using (FrmFTP tMain = new FrmFTP())
				{
					tMain.Show();
					FrmChild tChild = (FrmChild)tMain.MdiChildren[0];
					ListView tList = TestUtil.Get<ListView>(tChild, "LisLocal");
					tChild.ListFolderContent(sFolder);
					Assert.True(TestUtil.Pump(() => tList.Items.Count == 80));
					tList.Focus();
					Assert.True(TestUtil.Pump(() => tList.Focused));

					int iPrinted = 0;
					string sPage = "";
					Timer tTimer = TestUtil.Answer<FrmPrintPreview>(tDialog =>
					{
						Button tNext = TestUtil.Get<Button>(tDialog, "BtnNext");
						// Next is clicked until it is disabled, so the page label shows the last
						// page.
						while (tNext.Enabled)
						{
							tNext.PerformClick();
						}
						sPage = TestUtil.Get<Label>(tDialog, "LblPage").Text;
						TestUtil.Get<PrintDocument>(tDialog, "m_tPrintDocument").PrintPage += (s, e) => iPrinted++;
						TestUtil.Get<Button>(tDialog, "BtnPrint").PerformClick();
						tDialog.Close();
					});

					tChild.PerformAction(FrmChild.ActionType.Print);
					tTimer.Dispose();

					Assert.EndsWith("2 / 2", sPage);
					Assert.Equal(2, iPrinted);
				}
			}
			finally
			{
				Directory.Delete(sFolder, true);
			}
		}
	}
}
