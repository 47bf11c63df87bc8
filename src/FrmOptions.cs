namespace FTP
{
	public class FrmOptions : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
