/*
 * Checks the table and settings classes on files in a per-test temporary folder. It covers a
 * connection profile saved and read back field by field, a one-column folder table that is
 * searched and sorted, and a language file read by key. The profile mixes a non-ASCII password
 * containing an equals sign, paths with spaces and backslashes, and non-default FluentFTP enum
 * values, so each of them must survive the file format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Authentication;
using FluentFTP;
using Xunit;

namespace FTP.Tests
{
	public class ClassTableTests : IDisposable
	{
		private string m_sFolder = Path.Combine(Path.GetTempPath(), "ClassTableTests_" + Guid.NewGuid().ToString("N"));

		public ClassTableTests()
		{
			Directory.CreateDirectory(m_sFolder);
		}

		public void Dispose()
		{
			Directory.Delete(m_sFolder, true);
		}

		[Fact]
		public void ProfileLoadsBackAsSaved()
		{
			string sFile = Path.Combine(m_sFolder, "profile.aftps");
			ClassFTPSettings tSaved = new ClassFTPSettings("utf-8");
			tSaved.FTPServer = "ftp.example.org";
			tSaved.FTPUser = "user";
			tSaved.FTPPassword = "pass=wörd";
			tSaved.FTPPort = 2121;
			tSaved.FTPEncrytionMode = FtpEncryptionMode.Explicit;
			tSaved.FTPSslProtocols = SslProtocols.Tls12;
			tSaved.FTPDataConnectionType = FtpDataConnectionType.PASV;
			tSaved.FTPEncoding = "iso-8859-1";
			tSaved.FTPAutoConnect = true;
			tSaved.FTPUseSFTP = true;
			tSaved.LocalFolders.AddRange(new[] { "/home/user/Mein Ordner", "C:\\temp\\new" });
			tSaved.RemoteFolders.Add("/pub/");

			Assert.True(tSaved.SaveFTPSettings(sFile));
			ClassFTPSettings tLoaded = new ClassFTPSettings("utf-8");
			Assert.True(tLoaded.LoadFTPSettings(sFile));

			Assert.Equal(tSaved.FTPServer, tLoaded.FTPServer);
			Assert.Equal(tSaved.FTPUser, tLoaded.FTPUser);
			Assert.Equal(tSaved.FTPPassword, tLoaded.FTPPassword);
			Assert.Equal(tSaved.FTPPort, tLoaded.FTPPort);
			Assert.Equal(tSaved.FTPEncrytionMode, tLoaded.FTPEncrytionMode);
			Assert.Equal(tSaved.FTPSslProtocols, tLoaded.FTPSslProtocols);
			Assert.Equal(tSaved.FTPDataConnectionType, tLoaded.FTPDataConnectionType);
			Assert.Equal(tSaved.FTPEncoding, tLoaded.FTPEncoding);
			Assert.True(tLoaded.FTPAutoConnect);
			Assert.True(tLoaded.FTPUseSFTP);
			Assert.Equal(tSaved.LocalFolders, tLoaded.LocalFolders);
			Assert.Equal(tSaved.RemoteFolders, tLoaded.RemoteFolders);

			// A profile path that does not exist makes LoadFTPSettings return false.
			Assert.False(new ClassFTPSettings("utf-8").LoadFTPSettings(Path.Combine(m_sFolder, "missing.aftps")));
		}

		[Fact]
		public void FolderSortPutsDeepestFirst()
		{
			// Filled the way FrmChild collects folders: the value goes into the spare last row
			ClassTable tFolders = new ClassTable("utf-8");
			// Each pass fills the current last row and then appends another, so the three folders
			// are followed by one unfilled row.
			tFolders.InitTable(1, 1);
			foreach (string sFolder in new[] { "/pub/a/", "/pub/a/b/", "/pub/c/" })
			{
				tFolders.SetValue(0, tFolders.GetRows() - 1, sFolder);
				tFolders.AddRows(1);
			}
			// The no-case search finds "/pub/a/b/" at row 1 from an upper-case query, and returns
			// -1 for a folder that is not in the table.
			Assert.Equal(1, tFolders.FindValueInColumn(0, "/PUB/A/B/", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE));
			Assert.Equal(-1, tFolders.FindValueInColumn(0, "/pub/b/", ClassTable.TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE));

			// The check after sorting only requires "/pub/a/b/" to come before "/pub/a/"; the
			// unfilled row and "/pub/c/" may land anywhere.
			tFolders.TableSort(0, false, false, false);

			List<string> slOrder = new List<string>();
			for (int iRow = 0; iRow < tFolders.GetRows(); iRow++)
			{
				slOrder.Add(tFolders.GetValue(0, iRow));
			}
			Assert.True(slOrder.IndexOf("/pub/a/b/") < slOrder.IndexOf("/pub/a/"));
		}

		[Fact]
		public void LanguageFileEntriesWinAndRepeatedKeysAreWalked()
		{
			string sFile = Path.Combine(m_sFolder, "test.lng");
			// The file holds key=value lines, with LanguageName given twice.
			File.WriteAllText(sFile, "FrmMain.MenFile=Datei\nLanguageName=English\nLanguageName=Deutsch\n");
			ClassInit tLanguage = new ClassInit(false, "utf-8");

			Assert.True(tLanguage.LoadFromFile(sFile, true));
			// A key in the file overrides the default that is passed in, while a key the file
			// lacks returns that default.
			Assert.Equal("Datei", tLanguage.EntryGetString("FrmMain.MenFile", "File"));
			Assert.Equal("Quit", tLanguage.EntryGetString("FrmMain.MenQuit", "Quit"));

			// EntryGetString returns the first LanguageName and EntryGetNextString moves to the
			// next one, giving an empty string once the entries run out.
			Assert.Equal("English", tLanguage.EntryGetString("LanguageName", ""));
			Assert.Equal("Deutsch", tLanguage.EntryGetNextString("LanguageName"));
			Assert.Equal("", tLanguage.EntryGetNextString("LanguageName"));
		}
	}
}
