namespace FTP
{
	public class FrmMessageBox : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
