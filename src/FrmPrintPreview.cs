namespace FTP
{
	public class FrmPrintPreview : System.Windows.Forms.Form { } // PLACEHOLDER, to be replaced
}
