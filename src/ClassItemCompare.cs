namespace FTP
{
	public class ClassItemCompare { } // PLACEHOLDER, to be replaced
}
