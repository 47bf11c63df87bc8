namespace FTP
{
	public class FrmInfo : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
