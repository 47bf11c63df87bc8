namespace FTP
{
	public class ClassFormColors { } // PLACEHOLDER, to be replaced
}
