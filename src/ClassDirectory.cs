namespace FTP
{
	public class ClassDirectory { } // PLACEHOLDER, to be replaced
}
