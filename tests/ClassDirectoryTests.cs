/*
 * Exercises ClassDirectory against a temporary tree that is built fresh for each test: a.txt (3
 * bytes) and b.dat (5 bytes) at the root, with sub/c.txt and sub/deep/d.txt below. A scan is
 * started with StartScanning and polled through IsScanning until it ends, after which m_tlFiles
 * holds the entries. Shredding is driven by calling ShredFileNext for as long as the last result
 * is positive. Dispose stops any scan before deleting the tree, so no scan is still running when
 * the folder is removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace FTP.Tests
{
	public class ClassDirectoryTests : IDisposable
	{
		// The folder ends with the separator, as the local folder box does.
		private readonly string m_sRoot;
		/// <summary>
		/// Used by the helpers and by Dispose; xUnit creates a new instance of the test class for
		/// every test, so no scan state carries over between tests.
		/// </summary>
		private readonly ClassDirectory m_tDirectory = new ClassDirectory("utf-8");

		public ClassDirectoryTests()
		{
			m_sRoot = TestUtil.NewTempFolder();
			Directory.CreateDirectory(Path.Combine(m_sRoot, "sub", "deep"));
			File.WriteAllText(Path.Combine(m_sRoot, "a.txt"), "abc");
			File.WriteAllText(Path.Combine(m_sRoot, "b.dat"), "12345");
			File.WriteAllText(Path.Combine(m_sRoot, "sub", "c.txt"), "cc");
			File.WriteAllText(Path.Combine(m_sRoot, "sub", "deep", "d.txt"), "d");
		}

		public void Dispose()
		{
			m_tDirectory.StopScanning();
			Directory.Delete(m_sRoot, true);
		}

		/// <summary>
		/// Turns a pattern list such as "*.txt;*.log" into the allowed extensions and starts a scan
		/// with folders included. It then polls every 10 ms, giving up after 500 polls (about 5
		/// seconds), and the assert after the loop fails if the scan is still running at that
		/// point.
		/// </summary>
		private List<ClassDirectoryEntry> Scan(string sExtensions, bool bSubFolders)
		{
			m_tDirectory.m_bIncludeDirectories = true;
			m_tDirectory.m_bSearchSubFolders = bSubFolders;
			m_tDirectory.m_slAllowedExtensions = new List<string>(m_tDirectory.StringToExtensions(sExtensions));
			Assert.True(m_tDirectory.StartScanning(m_sRoot));
			for (int iWait = 0; iWait < 500 && m_tDirectory.IsScanning(); iWait++)
			{
				Thread.Sleep(10);
			}
			Assert.False(m_tDirectory.IsScanning());
			return m_tDirectory.m_tlFiles;
		}

		[Fact]
		public void ScanListsFilesWithSizesAndFoldersAndLeavesOutOtherExtensions()
		{
			// In a scan without subfolders, the folder sub is listed even though it matches no
			// pattern, b.dat is filtered out and sub's contents are not visited.
			List<ClassDirectoryEntry> tlFiles = Scan("*.txt;*.log", false);

			Assert.Equal(new[] { "a.txt", "sub" }, tlFiles.Select(t => t.FileName).OrderBy(s => s));
			ClassDirectoryEntry tFile = tlFiles.Single(t => t.FileName == "a.txt");
			Assert.False(tFile.IsFolder);
			// FileSize is the byte count, 3 for "abc", and FileType keeps the leading dot.
			Assert.Equal(3, tFile.FileSize);
			Assert.Equal(".txt", tFile.FileType);
			Assert.Equal(Path.Combine(m_sRoot, "a.txt"), tFile.FilePath);
			ClassDirectoryEntry tFolder = tlFiles.Single(t => t.FileName == "sub");
			Assert.True(tFolder.IsFolder);
			Assert.Equal(Path.Combine(m_sRoot, "sub"), tFolder.FilePath);
		}

		[Fact]
		public void ScanWithSubfoldersGivesNestedFilesWithRelativePaths()
		{
			// With "*" and subfolders, every file and both folders appear; ToDictionary would
			// throw if any name came back twice.
			List<ClassDirectoryEntry> tlFiles = Scan("*", true);
			string sSep = m_tDirectory.m_sPathSeparator;

			Dictionary<string, ClassDirectoryEntry> tlByName = tlFiles.ToDictionary(t => t.FileName);
			Assert.Equal(new[] { "a.txt", "b.dat", "c.txt", "d.txt", "deep", "sub" }, tlByName.Keys.OrderBy(s => s));
			Assert.Equal(1, tlByName["d.txt"].FileSize);
			// GetRelativePath gives the folder part below the root ending with the separator, or
			// an empty string for a file directly in the root; the last check passes the root
			// without its trailing separator and expects the same result.
			Assert.Equal("", m_tDirectory.GetRelativePath(tlByName["a.txt"].FilePath, m_sRoot));
			Assert.Equal("sub" + sSep, m_tDirectory.GetRelativePath(tlByName["c.txt"].FilePath, m_sRoot));
			Assert.Equal("sub" + sSep + "deep" + sSep, m_tDirectory.GetRelativePath(tlByName["d.txt"].FilePath, m_sRoot));
			Assert.Equal("sub" + sSep, m_tDirectory.GetRelativePath(tlByName["c.txt"].FilePath, m_sRoot.TrimEnd(sSep[0])));
		}

		/// <summary>
		/// Calls ShredFileFirst with the two numeric arguments at 2 and 2, then steps ShredFileNext
		/// until it returns zero or less, and returns that final value; the tests expect 0 on
		/// success.
		/// </summary>
		private int Shred(string sFileName, bool bRandomData, bool bDeleteFile)
		{
			ClassFTPFileProgress tProgress = new ClassFTPFileProgress();
			int iResult = m_tDirectory.ShredFileFirst(ref tProgress, sFileName, 2, 2, bRandomData, bDeleteFile);
			while (iResult > 0)
			{
				iResult = m_tDirectory.ShredFileNext(ref tProgress);
			}
			return iResult;
		}

		[Fact]
		public void ShredOverwritesThenDeletesTheFile()
		{
			string sFile = Path.Combine(m_sRoot, "a.txt");
			// Without random data and without deletion, the file keeps its length of 3 bytes, and
			// every byte is zero.
			Assert.Equal(0, Shred(sFile, false, false));
			Assert.Equal(new byte[3], File.ReadAllBytes(sFile));

			Assert.Equal(0, Shred(sFile, true, true));
			Assert.False(File.Exists(sFile));

			string sEmpty = Path.Combine(m_sRoot, "empty.txt");
			File.WriteAllText(sEmpty, "");
			// A zero-length file still finishes with 0 and is deleted.
			Assert.Equal(0, Shred(sEmpty, true, true));
			Assert.False(File.Exists(sEmpty));
		}

		[Fact]
		public void DeleteFolderRemovesContentAndMissingFilesReportFalse()
		{
			string sSub = Path.Combine(m_sRoot, "sub");
			// With the second argument true, sub is removed together with its file and its nested
			// folder.
			Assert.True(m_tDirectory.DeleteDirectory(sSub, true));
			Assert.False(Directory.Exists(sSub));

			string sMissing = Path.Combine(m_sRoot, "missing.txt");
			// A missing source makes RenameFile and DeleteFile return false instead of throwing.
			Assert.False(m_tDirectory.RenameFile(sMissing, Path.Combine(m_sRoot, "new.txt")));
			Assert.False(m_tDirectory.DeleteFile(sMissing, true));
		}
	}
}
