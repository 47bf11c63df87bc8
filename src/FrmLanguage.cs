/*
 * Lets the user pick a language. The constructor loads the language file in use, if it exists, for
 * the form's own texts. It then reads the languages index into the list box and into a parallel
 * list of full paths. OK stores the chosen path in m_sCurrentLanguageFile and the chosen name in
 * the options, so the caller reads that field once the dialog has closed. A double-click on the
 * list acts as OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmLanguage : Form
    {
        #region Объявление переменных

        public ClassOptions m_tOptions;                     // Настройки сохраняемые в реестре

        public ClassInit m_tLanguage;                       // Класс-интерфейс языка 

        /// <summary>
        /// Only BtnOK_Click with a selection changes this, so Cancel leaves the starting file in
        /// place.
        /// </summary>
        public string m_sCurrentLanguageFile;               // Chosen language file (full path)

        /// <summary>
        /// Entry i is the path for list item i, and BtnOK_Click relies on that matching order.
        /// </summary>
        private List<string> m_slLanguageFiles;             // Language files in the order of LisLanguages

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса. The texts come from the language file in use, the list from the
        /// languages index.
        /// </summary>
        public FrmLanguage(Font tFont, ref ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_sCurrentLanguageFile = this.m_tOptions.m_sLanguageFile;
            this.m_slLanguageFiles = new List<string>();

            this.m_tLanguage = new ClassInit(false, this.m_tOptions.m_sCharsetInternal);
            // When the file is missing, no file is loaded and SetLanguage still passes the
            // designer texts as defaults.
            if (File.Exists(this.m_sCurrentLanguageFile))
            {
                this.m_tLanguage.LoadFromFile(this.m_sCurrentLanguageFile, true);
            }

            this.SetLanguage();
            this.ReadLanguages();
        }
        #endregion

        #region Private function(s)

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // With no selection, OK still closes the dialog but leaves the file and the name
            // unchanged.
            if (this.LisLanguages.SelectedIndex >= 0)
            {
                this.m_sCurrentLanguageFile = this.m_slLanguageFiles[this.LisLanguages.SelectedIndex];
                this.m_tOptions.m_sLanguageName = (string)this.LisLanguages.SelectedItem;
            }
        }

        private void LisLanguages_DoubleClick(object sender, EventArgs e)
        {
            // PerformClick runs BtnOK_Click and closes the form with the button's DialogResult.OK.
            this.BtnOK.PerformClick();
        }
        #endregion

        #region Internal function(s)

        /// <summary>
        /// Lists the name/filename pairs of the languages index, the same way as
        /// FrmFTP.SetLanguageMenu reads them, and selects the language in use.
        /// </summary>
        private void ReadLanguages()
        {
            string sName = "";
            string sFilename = "";

            // The reader is created with the internal charset and then switched to m_sCharset
            // before the index is loaded.
            ClassInit tIndex = new ClassInit(false, this.m_tOptions.m_sCharsetInternal);
            tIndex.SetCharset(this.m_tOptions.m_sCharset);

            if (tIndex.LoadFromFile(this.m_tOptions.m_sLanguagesFile, true))
            {
                sName = tIndex.EntryGetString(ClassOptions.LANGUAGE_NAME, "");
                sFilename = tIndex.EntryGetString(ClassOptions.LANGUAGE_FILENAME, "");

                // Names and filenames are read in step, and the loop stops at the first pair where
                // either value is empty.
                while (sName != "" && sFilename != "")
                {
                    this.LisLanguages.Items.Add(sName);
                    // The home base and the filename are joined as they are, with no separator
                    // added.
                    this.m_slLanguageFiles.Add(this.m_tOptions.m_sHomeBase + sFilename);
                    // This is an exact, case-sensitive path comparison. If several entries match,
                    // the last one stays selected; if none match, nothing is selected.
                    if (this.m_tOptions.m_sHomeBase + sFilename == this.m_sCurrentLanguageFile)
                    {
                        this.LisLanguages.SelectedIndex = this.LisLanguages.Items.Count - 1;
                    }

                    sName = tIndex.EntryGetNextString(ClassOptions.LANGUAGE_NAME);
                    sFilename = tIndex.EntryGetNextString(ClassOptions.LANGUAGE_FILENAME);
                }
            }
        }

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmLanguage.Caption", "Language");
            this.LblLanguage.Text = this.m_tLanguage.EntryGetString("FrmLanguage.LblLanguage", "Select a language");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmLanguage.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmLanguage.BtnCancel", "Cancel");
        }
        #endregion

        #endregion
    }
}
