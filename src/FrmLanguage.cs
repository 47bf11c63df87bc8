namespace FTP
{
	public class FrmLanguage : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
