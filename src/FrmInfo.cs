/*
 * Shows a fixed-size dialog with the program title and the running assembly's version. The
 * constructor sets the fonts, applies the colours from the options and then fills the caption,
 * labels and button from the language object.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmInfo : Form
    {
        #region Объявление переменных

        private ClassOptions m_tOptions;                    // Настройки сохраняемые в реестре

        private ClassInit m_tLanguage;                      // Класс-интерфейс языка 

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmInfo(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;
            // The title font comes from the passed font at 1.5 times its size and bold, so 9 pt
            // gives 13.5 pt; the auto-sized label grows to fit it.
            this.LblTitle.Font = new Font(tFont.FontFamily, tFont.Size * 1.5F, FontStyle.Bold);

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            // Called only once InitializeComponent has created the controls.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
        }
        #endregion

        #region Internal function(s)

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmInfo.Caption", "Info");
            this.LblTitle.Text = ClassOptions.FTP_TITLE;
            this.LblVersion.Text = this.m_tLanguage.EntryGetString("FrmInfo.LblVersion", "Version") + " " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmInfo.BtnOK", "OK");
        }
        #endregion

        #endregion
    }
}
