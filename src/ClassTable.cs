namespace FTP
{
	public class ClassTable { } // PLACEHOLDER, to be replaced
}
