/*
 * Asks the user for one line of text. The caller sets the message and the starting text, shows the
 * form, and then reads the text back. OK and Cancel close the dialog through their designer
 * DialogResult values. The caption and buttons are localized in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmInput : Form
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
        public FrmInput(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            // Called only once InitializeComponent has created the controls.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
        }
        #endregion

        #region Public function(s)

        /// <summary>
        /// The label is not auto-sized, so text beyond its 440 by 38 area is not shown.
        /// </summary>
        public void SetInputMessage(string sMessage)
        {
            this.LblMessage.Text = sMessage;
        }

        public void SetInputText(string sText)
        {
            this.EdtInput.Text = sText;
        }

        /// <summary>
        /// Returns the box's current text whichever button closed the dialog, so the caller must
        /// check DialogResult to tell OK from Cancel.
        /// </summary>
        public string GetInputText()
        {
            return this.EdtInput.Text;
        }
        #endregion

        #region Internal function(s)

        private void SetLanguage()
        {
            // Each text passes the designer's English text as the second argument.
            this.Text = this.m_tLanguage.EntryGetString("FrmInput.Caption", "Input");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmInput.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmInput.BtnCancel", "Cancel");
        }
        #endregion

        #endregion
    }
}
