using Xunit;

namespace FTP.Tests
{
	public class ClassFTPBaseTests
	{
		[Fact]
		public void RelativePathWithAndWithoutTrailingSeparator()
		{
			ClassFTPBase tFTP = new ClassFTPBase("utf-8");

			foreach (string sBase in new[] { "/pub", "/pub/" })
			{
				Assert.Equal("", tFTP.GetRelativePath("/pub/x.txt", sBase));
				Assert.Equal("sub/", tFTP.GetRelativePath("/pub/sub/x.txt", sBase));
				Assert.Equal("sub/deep/", tFTP.GetRelativePath("/pub/sub/deep/x.txt", sBase));
			}
		}
	}
}
