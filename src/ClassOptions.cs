namespace FTP
{
	public class ClassOptions { } // PLACEHOLDER, to be replaced
}
