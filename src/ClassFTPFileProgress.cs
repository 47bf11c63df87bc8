/*
 * Carries the streams and byte counters of one transfer or shred run between the First and Next
 * methods of ClassFTPBase, which update BytesLeft and BytesWritten after each block.
 */
using System.IO;

namespace FTP
{
	public class ClassFTPFileProgress
	{
		public string SourceFile { get; set; }
		public string DestinationFile { get; set; }
		public Stream SourceStream { get; set; }
		public Stream DestinationStream { get; set; }
		public long TotalBytes { get; set; }
		public long BytesLeft { get; set; }
		public long BytesWritten { get; set; }
		public long BlockSize { get; set; }
		public bool DeleteSource { get; set; }
		public bool DeleteSourceFolders { get; set; }
		public long ShredIterationsLeft { get; set; }
		public bool ShredDeleteFile { get; set; }
		public bool ShredRandomData { get; set; }

		public ClassFTPFileProgress()
		{
			InitFileProgress();
		}

		/// <summary>
		/// The shred options default to random data and deletion; ShredFileFirst calls this and
		/// then overwrites them with its own arguments.
		/// </summary>
		public void InitFileProgress()
		{
			SourceFile = "";
			DestinationFile = "";
			SourceStream = null;
			DestinationStream = null;
			TotalBytes = 0;
			BytesLeft = 0;
			BytesWritten = 0;
			BlockSize = ClassFTPBase.CLASSFTP_TRANSFERBLOCK_SIZE;
			DeleteSource = false;
			DeleteSourceFolders = false;
			ShredIterationsLeft = ClassFTPBase.CLASSFTP_SHREDITERATIONS_DEF;
			ShredDeleteFile = true;
			ShredRandomData = true;
		}
	}
}
