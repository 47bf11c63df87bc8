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
				TabControl tTabs = TestUtil.Get<TabControl>(tMain, "TabFolders");

				Assert.Single(tMain.MdiChildren);
				Assert.Equal("Unnamed", tMain.MdiChildren[0].Text);
				Assert.Equal("Unnamed", tTabs.TabPages[0].Text);
			}
		}
	}
}
