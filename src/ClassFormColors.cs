using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
	/// <summary>
	/// Colours of the forms: the form itself and its button panels get m_tFormColor, every other
	/// panel gets m_tPanelColor.
	/// </summary>
	public class ClassFormColors
	{
		public Color m_tFormColor;
		public Color m_tPanelColor;
		private List<Panel> m_tlButtonPanels;

		public ClassFormColors()
		{
			m_tFormColor = SystemColors.Control;
			m_tPanelColor = Color.White;
			m_tlButtonPanels = new List<Panel>();
		}

		/// <summary>
		/// A copy of the colours, without the registered button panels.
		/// </summary>
		public ClassFormColors CreateCopy()
		{
			ClassFormColors tCopy = new ClassFormColors();
			CopyColorsTo(ref tCopy);
			return tCopy;
		}

		/// <summary>
		/// Copies the colours only; the target keeps its button panels.
		/// </summary>
		public void CopyColorsTo(ref ClassFormColors tFormColors)
		{
			tFormColors.m_tFormColor = m_tFormColor;
			tFormColors.m_tPanelColor = m_tPanelColor;
		}

		public void AddButtonPanel(Panel tPanel)
		{
			m_tlButtonPanels.Add(tPanel);
		}

		public void AssignColorsToForm(Form tForm)
		{
			tForm.BackColor = m_tFormColor;
			AssignColorsToControls(tForm.Controls);
		}

		private void AssignColorsToControls(Control.ControlCollection tControls)
		{
			foreach (Control tControl in tControls)
			{
				if (tControl is Panel && !(tControl is TabPage))
				{
					tControl.BackColor = m_tlButtonPanels.Contains((Panel)tControl) ? m_tFormColor : m_tPanelColor;
				}
				AssignColorsToControls(tControl.Controls);
			}
		}
	}
}
