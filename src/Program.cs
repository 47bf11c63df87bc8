/*
 * Starts the Windows Forms message loop with a new FrmFTP window.
 */
using System;
using System.Windows.Forms;

namespace FTP
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new FrmFTP());
		}
	}
}
