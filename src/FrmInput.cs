namespace FTP
{
	public class FrmInput : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
