namespace FTP
{
	public class FrmProperties : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
