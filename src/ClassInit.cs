namespace FTP
{
	public class ClassInit { } // PLACEHOLDER, to be replaced
}
