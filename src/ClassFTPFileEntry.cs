/*
 * Holds one listed item: its name, full path, path relative to the scan base, size and date kept
 * as text, and flags for a folder or an entry to skip.
 */
namespace FTP
{
	public class ClassFTPFileEntry
	{
		public string FileName { get; set; }
		public string FileSize { get; set; }
		public string FileDate { get; set; }
		public string FilePath { get; set; }
		public string RelativePath { get; set; }
		public bool IsFolder { get; set; }
		public bool SkipFile { get; set; }

		public ClassFTPFileEntry()
		{
			FileName = "";
			FileSize = "";
			FileDate = "";
			FilePath = "";
			RelativePath = "";
			IsFolder = false;
			SkipFile = false;
		}

		/// <summary>
		/// SkipFile is not set here and keeps its default of false.
		/// </summary>
		public ClassFTPFileEntry(string sFileName, string sFileSize, string sFileDate, string sFilePath, string sRelativePath, bool bIsFolder)
		{
			FileName = sFileName;
			FileSize = sFileSize;
			FileDate = sFileDate;
			FilePath = sFilePath;
			RelativePath = sRelativePath;
			IsFolder = bIsFolder;
		}
	}
}
