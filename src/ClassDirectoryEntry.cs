namespace FTP
{
	public class ClassDirectoryEntry { } // PLACEHOLDER, to be replaced
}
