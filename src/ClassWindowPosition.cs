using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
	/// <summary>
	/// Position, size and maximized state of the main window, kept in the ini file by ClassOptions.
	/// A width or height of 0 means no position is known yet.
	/// </summary>
	public class ClassWindowPosition
	{
		public int m_iLeft;
		public int m_iTop;
		public int m_iWidth;
		public int m_iHeight;
		public bool m_bMaximized;

		public ClassWindowPosition()
		{
			m_iLeft = 0;
			m_iTop = 0;
			m_iWidth = 0;
			m_iHeight = 0;
			m_bMaximized = false;
		}

		public void SetToForm(Form tForm)
		{
			if (m_iWidth > 0 && m_iHeight > 0)
			{
				tForm.StartPosition = FormStartPosition.Manual;
				tForm.Bounds = new Rectangle(m_iLeft, m_iTop, m_iWidth, m_iHeight);
			}
			if (m_bMaximized)
			{
				tForm.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// A maximized or minimized window gives its normal bounds; a minimized one counts as
		/// maximized when bWasMaximized is set.
		/// </summary>
		public void GetFromForm(Form tForm, bool bWasMaximized)
		{
			Rectangle tBounds = tForm.Bounds;

			if (tForm.WindowState != FormWindowState.Normal)
			{
				tBounds = tForm.RestoreBounds;
			}
			m_iLeft = tBounds.Left;
			m_iTop = tBounds.Top;
			m_iWidth = tBounds.Width;
			m_iHeight = tBounds.Height;
			m_bMaximized = (tForm.WindowState == FormWindowState.Maximized) || (tForm.WindowState == FormWindowState.Minimized && bWasMaximized);
		}
	}
}
