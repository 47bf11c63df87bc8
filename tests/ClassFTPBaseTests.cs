/*
 * Checks ClassFTPBase without a server: building remote relative paths with slash separators, and
 * ProcessFileNext copying between two memory streams.
 */
using System.IO;
using Xunit;

namespace FTP.Tests
{
	public class ClassFTPBaseTests
	{
		[Fact]
		public void RelativePathWithAndWithoutTrailingSeparator()
		{
			ClassFTPBase tFTP = new ClassFTPBase("utf-8");

			// Each base path gives the same results with or without its trailing slash.
			foreach (string sBase in new[] { "/pub", "/pub/" })
			{
				Assert.Equal("", tFTP.GetRelativePath("/pub/x.txt", sBase));
				Assert.Equal("sub/", tFTP.GetRelativePath("/pub/sub/x.txt", sBase));
				Assert.Equal("sub/deep/", tFTP.GetRelativePath("/pub/sub/deep/x.txt", sBase));
			}
		}

		[Fact]
		public void SourceEndingEarlyFailsTheTransferAndClosesBothStreams()
		{
			MemoryStream tSource = new MemoryStream(new byte[] { 1, 2, 3 });
			MemoryStream tDestination = new MemoryStream();
			// The progress claims 10 bytes while the source holds only 3, so the source runs dry
			// before BytesLeft reaches zero; the step loop must then end with -1, with both
			// streams closed.
			ClassFTPFileProgress tProgress = new ClassFTPFileProgress { SourceStream = tSource, DestinationStream = tDestination, TotalBytes = 10, BytesLeft = 10, BlockSize = 2 };
			ClassFTPBase tFTP = new ClassFTPBase("utf-8");
			int iResult;

			do
			{
				iResult = tFTP.ProcessFileNext(ref tProgress);
			}
			while (iResult > 0);

			Assert.Equal(-1, iResult);
			Assert.False(tSource.CanRead);
			Assert.False(tDestination.CanWrite);
		}
	}
}
