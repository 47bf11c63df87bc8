/*
 * Covers ClassOptions: saving the settings file and loading it into a new instance, writing
 * transfer log lines depending on m_bEnableLog, the list sorter it hands out, and charset
 * checking. Each test gets its own temporary folder, which Dispose removes with everything in it.
 * The round-trip test looks up public fields by name through reflection, so if a listed field is
 * renamed, GetField returns null and the test fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FTP.Tests
{
	public class ClassOptionsTests : IDisposable
	{
		private string m_sFolder;

		public ClassOptionsTests()
		{
			m_sFolder = Path.Combine(Path.GetTempPath(), "ClassOptionsTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_sFolder);
		}

		public void Dispose()
		{
			Directory.Delete(m_sFolder, true);
		}

		[Fact]
		public void SavedOptionsLoadIntoNewInstance()
		{
			// Lists the public fields written to the settings file by name, so the same list
			// drives both changing the values and comparing them.
			string[] saFields = { "m_iDefaultPort", "m_iTransferBlockSize", "m_iShredIterations", "m_iLocalSortOrder", "m_iRemoteSortOrder",
				"m_sFTPPathSeparator", "m_sLocalStartupFolder", "m_sRemoteStartupFolder", "m_sFileExtensions", "m_sCharset", "m_sFontName",
				"m_sLanguageName", "m_sLanguageFile", "m_fFontSize", "m_bAllowMultipleWindows", "m_bArchiveLog", "m_bEnableLog",
				"m_bAutoConnectList", "m_bAutomaticSort", "m_bConfirmChanges", "m_bDeactivateRecent", "m_bScrollToLast",
				"m_bShowTabfolders", "m_bUseBuildInFont", "m_bUseFontSettings", "m_bVerticalLayout" };
			string sIniFile = Path.Combine(m_sFolder, ClassOptions.FTP_FILE);
			ClassOptions tSaved = new ClassOptions();

			// Every option gets a value other than its default
			foreach (string sField in saFields)
			{
				FieldInfo tField = typeof(ClassOptions).GetField(sField);
				object tValue = tField.GetValue(tSaved);
				// Moves each value off its default according to its type: booleans flip, ints gain
				// 7, floats gain 1.5, and anything else (here the strings) gets "/x=7" appended.
				// The appended text also puts a slash and an equals sign into the saved values.
				tField.SetValue(tSaved, tValue is bool ? (object)!(bool)tValue : tValue is int ? (object)((int)tValue + 7) : tValue is float ? (object)((float)tValue + 1.5f) : (object)(tValue + "/x=7"));
			}
			// Only the first and the last recent entries are set; the entries between them keep
			// their defaults.
			tSaved.m_saRecentFiles[0] = "/home/u/one.aftps";
			tSaved.m_saRecentFiles[ClassOptions.FTP_MAX_RECENT - 1] = "/home/u/ten.aftps";
			tSaved.m_tWindowPos.m_iLeft = 11;
			tSaved.m_tWindowPos.m_iTop = 22;
			tSaved.m_tWindowPos.m_iWidth = 640;
			tSaved.m_tWindowPos.m_iHeight = 480;
			tSaved.m_tWindowPos.m_bMaximized = true;
			Assert.True(tSaved.SaveIniFile(sIniFile));

			ClassOptions tLoaded = new ClassOptions();
			Assert.True(tLoaded.LoadIniFile(sIniFile));
			foreach (string sField in saFields)
			{
				FieldInfo tField = typeof(ClassOptions).GetField(sField);
				// Equals on the boxed values compares by value, so an int raised by 7 or a float
				// raised by 1.5 must come back exactly.
				Assert.True(tField.GetValue(tSaved).Equals(tField.GetValue(tLoaded)), sField);
			}
			Assert.Equal(tSaved.m_saRecentFiles, tLoaded.m_saRecentFiles);
			Assert.Equal(new object[] { 11, 22, 640, 480, true }, new object[] { tLoaded.m_tWindowPos.m_iLeft, tLoaded.m_tWindowPos.m_iTop,
				tLoaded.m_tWindowPos.m_iWidth, tLoaded.m_tWindowPos.m_iHeight, tLoaded.m_tWindowPos.m_bMaximized });
		}

		[Fact]
		public void TransferLogLinesOnlyWithLoggingOn()
		{
			ClassOptions tOptions = new ClassOptions();
			tOptions.m_sLogFile = Path.Combine(m_sFolder, ClassOptions.FTP_LOGFILE);
			// Points the log path into the test folder before InitLogFile; each round then reads
			// the whole file back.
			tOptions.InitLogFile();

			// The round with logging off comes first, and its lines must not reach the file. With
			// logging on, the header and both lines appear: a true result ends in "=> OK." and a
			// false one in "=> FAILED.".
			foreach (bool bEnableLog in new bool[] { false, true })
			{
				tOptions.m_bEnableLog = bEnableLog;
				tOptions.BeginLogFile("Uploading process:");
				tOptions.AddFileToLogFile("/tmp/a.txt -> /pub/a.txt", true);
				tOptions.AddFileToLogFile("/tmp/b.txt -> /pub/b.txt", false);

				string sLog = File.ReadAllText(tOptions.m_sLogFile);
				Assert.Equal(bEnableLog, sLog.Contains("Uploading process:"));
				Assert.Equal(bEnableLog, sLog.Contains("/tmp/a.txt -> /pub/a.txt => OK."));
				Assert.Equal(bEnableLog, sLog.Contains("/tmp/b.txt -> /pub/b.txt => FAILED."));
			}
		}

		[Fact]
		public void SizeSortIsNumericKeepsFoldersTogetherAndRestores()
		{
			ClassOptions tOptions = new ClassOptions();
			// Largest first after the second click, folders still on top
			string[] saExpected = { "sub2", "sub1", "x", "z", "a" };

			// Both lists hold the same five entries in different starting orders; after sorting
			// they must come out identical.
			using (ListView tList = CreateList(new string[] { "x:100", "sub2", "a:9", "z:20", "sub1" }))
			using (ListView tRestored = CreateList(new string[] { "sub1", "z:20", "sub2", "x:100", "a:9" }))
			{
				// As two column clicks in FrmChild do it
				ClassItemCompare tComparer = tOptions.GetListViewSorter(tList);
				// With IncludeImageIndex set, the expected order keeps the two folders above the
				// files even after the direction flips.
				tComparer.Column.IncludeImageIndex = true;
				// Size is compared as a number. Descending gives 100, 20, 9, that is x, z, a; a
				// text sort would give 9, 20, 100 instead.
				tComparer.SortListViewByColumnIndex(tList, ClassOptions.FTP_COLUMN_SIZE);
				tComparer.SortListViewByColumnIndex(tList, ClassOptions.FTP_COLUMN_SIZE);
				Assert.Equal(saExpected, GetNames(tList));

				// As the automatic sort after a scan does it
				int iSortOrder = tComparer.ColumnToSortOrder(tComparer.Column);
				tOptions.GetListViewSorter(tRestored).SortListViewBySortOrder(tRestored, iSortOrder);
				Assert.Equal(saExpected, GetNames(tRestored));
			}
		}

		[Fact]
		public void UnknownCharsetIsRefused()
		{
			ClassOptions tOptions = new ClassOptions();

			// An unknown charset name comes back as an empty string, and a known one comes back
			// unchanged.
			Assert.Equal("", tOptions.CheckCharset("no-such-charset"));
			Assert.Equal("iso-8859-1", tOptions.CheckCharset("iso-8859-1"));
		}

		/// <summary>
		/// "name:size" is a file, "name" a folder.
		/// </summary>
		private ListView CreateList(string[] saEntries)
		{
			// Uses the Details view with FTP_COLUMN_COUNT columns. Subitems are added in the order
			// type, size, date, path; a folder leaves the first three empty and gets the folder
			// image index.
			ListView tList = new ListView();
			tList.View = View.Details;
			for (int i = 0; i < ClassOptions.FTP_COLUMN_COUNT; i++)
			{
				tList.Columns.Add("Column" + i.ToString());
			}
			foreach (string sEntry in saEntries)
			{
				string[] saParts = sEntry.Split(':');
				ListViewItem tItem = tList.Items.Add(saParts[0]);
				tItem.SubItems.Add(saParts.Length > 1 ? ".txt" : "");
				tItem.SubItems.Add(saParts.Length > 1 ? saParts[1] : "");
				tItem.SubItems.Add(saParts.Length > 1 ? "2024-01-01 12:00:00" : "");
				tItem.SubItems.Add("/pub/" + saParts[0]);
				tItem.ImageIndex = (saParts.Length > 1) ? ClassOptions.FTP_IMAGEINDEX_FILE : ClassOptions.FTP_IMAGEINDEX_FOLDER;
			}
			// Mono's ListView sorts only once it has a handle, as it has in a shown form
			tList.CreateControl();
			return tList;
		}

		private List<string> GetNames(ListView tList)
		{
			List<string> slNames = new List<string>();
			foreach (ListViewItem tItem in tList.Items)
			{
				slNames.Add(tItem.Text);
			}
			return slNames;
		}
	}
}
