/*
 * One row of a local listing: name, extension, size, formatted write time, full path and folder
 * flag, all starting empty or zero.
 */
namespace FTP
{
	public class ClassDirectoryEntry
	{
		public string FileName { get; set; }
		public string FileType { get; set; }
		public long FileSize { get; set; }
		public string FileDate { get; set; }
		public string FilePath { get; set; }
		public bool IsFolder { get; set; }

		public ClassDirectoryEntry()
		{
			FileName = "";
			FileType = "";
			FileSize = 0;
			FileDate = "";
			FilePath = "";
			IsFolder = false;
		}
	}
}
