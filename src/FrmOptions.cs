/*
 * Shows a dialog that edits the option object it is given. The constructor sets the font, applies
 * the option object's colors, fills all captions from the language object, and then calls
 * InitOptions to copy each option into its control. StoreOptions is public and is not called in
 * this file. It does the reverse: it reads the controls back into m_tOptions and picks the
 * dialog's new font. Where a number does not parse or is not positive, the old option value is
 * kept, except for the port, which falls back to a default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmOptions : Form
    {
        #region Объявление переменных

        /// <summary>
        /// The object read by InitOptions to fill the controls and written by StoreOptions; it also
        /// supplies the form colors in the constructor.
        /// </summary>
        public ClassOptions m_tOptions;                     // Настройки сохраняемые в реестре

        /// <summary>
        /// The source of every caption set in SetLanguage.
        /// </summary>
        public ClassInit m_tLanguage;                       // Класс-интерфейс языка 

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions)
        {
            // This must run first, because every later step writes to controls that it creates.
            this.InitializeComponent();

            // The font is set before InitOptions, which shows this font's name and size when no
            // own font name is stored.
            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
            // This runs last, so that the font and captions are already in place when the controls
            // are filled.
            this.InitOptions();
        }
        #endregion

        #region Public function(s)

        /// <summary>
        /// Auslesen der Entries und speichern in Options-Objekt. The dialog's Font becomes the
        /// chosen font, the caller takes it from there.
        /// </summary>
        public void StoreOptions()
        {
            int iValue;
            float fValue;
            string sCharset;

            // TryParse writes 0 on failure, so empty or non-numeric text is treated like zero or a
            // negative value. For example, "abc" gives 0, and the port becomes CLASSFTP_PORT_DEF.
            Int32.TryParse(this.EdtDefaultPort.Text, out iValue);
            if (iValue <= 0) iValue = ClassFTPBase.CLASSFTP_PORT_DEF;
            this.m_tOptions.m_iDefaultPort = iValue;
            // FrmChild reads the first character of the separator, so an empty one is not taken
            if (this.EdtFTPPathSeparator.Text != "")
                this.m_tOptions.m_sFTPPathSeparator = this.EdtFTPPathSeparator.Text;
            this.m_tOptions.m_sLocalStartupFolder = this.EdtLocalStartupFolder.Text;
            this.m_tOptions.m_sRemoteStartupFolder = this.EdtRemoteStartupFolder.Text;
            this.m_tOptions.m_sFileExtensions = this.EdtFileExtensions.Text;
            // iValue is reused here; TryParse resets it to 0 on failure, so a bad or non-positive
            // entry keeps the previous block size instead of taking a default.
            Int32.TryParse(this.EdtTransferBlockSize.Text, out iValue);
            if (iValue > 0) this.m_tOptions.m_iTransferBlockSize = iValue;
            // The same rule as for the block size: only a positive number replaces the stored
            // count.
            Int32.TryParse(this.EdtShredIterations.Text, out iValue);
            if (iValue > 0) this.m_tOptions.m_iShredIterations = iValue;
            // An empty result from CheckCharset leaves the previous charset unchanged.
            sCharset = this.m_tOptions.CheckCharset(this.CbbCharset.Text);
            if (sCharset != "") this.m_tOptions.m_sCharset = sCharset;
            this.m_tOptions.m_bConfirmChanges = this.ChkConfirmChanges.Checked;
            this.m_tOptions.m_bAutoConnectList = this.ChkAutoConnectList.Checked;
            this.m_tOptions.m_bAutomaticSort = this.ChkAutomaticSort.Checked;
            this.m_tOptions.m_bScrollToLast = this.ChkScrollToLast.Checked;
            this.m_tOptions.m_bVerticalLayout = this.ChkVerticalLayout.Checked;

            // Font - the same choice as FrmFTP makes at startup
            this.m_tOptions.m_bUseFontSettings = this.ChkUseFontSettings.Checked;
            // The name is stored as typed, even when empty, while the size below is only taken
            // when positive.
            this.m_tOptions.m_sFontName = this.CbbFontName.Text;
            // This overload parses with the current culture, so the decimal separator follows the
            // system settings, and "10.5" and "10,5" are read differently by locale.
            Single.TryParse(this.EdtFontSize.Text, out fValue);
            if (fValue > 0) this.m_tOptions.m_fFontSize = fValue;
            // When m_bUseBuildInFont is set, neither the dialog font nor m_tFont changes.
            // Otherwise the font is either the system icon title font or one built by CreateFont
            // from the stored name and size, with the icon title font passed as its third
            // argument.
            if (!this.m_tOptions.m_bUseBuildInFont)
            {
                if (!this.m_tOptions.m_bUseFontSettings)
                    this.Font = SystemFonts.IconTitleFont;
                else
                    this.Font = this.m_tOptions.CreateFont(this.m_tOptions.m_sFontName, this.m_tOptions.m_fFontSize, SystemFonts.IconTitleFont);
                // The stored font is the same object now set on the dialog.
                this.m_tOptions.m_tFont = this.Font;
            }
        }
        #endregion

        #region Internal function(s)

        /// <summary>
        /// Belegung der Entries mit Werten aus dem Options-Objekt
        /// </summary>
        private void InitOptions()
        {
            this.EdtDefaultPort.Text = this.m_tOptions.m_iDefaultPort.ToString();
            this.EdtFTPPathSeparator.Text = this.m_tOptions.m_sFTPPathSeparator;
            this.EdtLocalStartupFolder.Text = this.m_tOptions.m_sLocalStartupFolder;
            this.EdtRemoteStartupFolder.Text = this.m_tOptions.m_sRemoteStartupFolder;
            this.EdtFileExtensions.Text = this.m_tOptions.m_sFileExtensions;
            this.EdtTransferBlockSize.Text = this.m_tOptions.m_iTransferBlockSize.ToString();
            this.EdtShredIterations.Text = this.m_tOptions.m_iShredIterations.ToString();
            // The list is filled before Text is set, so the stored charset is written into a combo
            // box that already holds all choices.
            this.m_tOptions.SetAllCharsetsToComboBox(ref this.CbbCharset);
            this.CbbCharset.SelectedIndex = -1; // Tiny bug in Windows Forms marks the Text by default
            this.CbbCharset.Text = this.m_tOptions.m_sCharset;
            this.ChkConfirmChanges.Checked = this.m_tOptions.m_bConfirmChanges;
            this.ChkAutoConnectList.Checked = this.m_tOptions.m_bAutoConnectList;
            this.ChkAutomaticSort.Checked = this.m_tOptions.m_bAutomaticSort;
            this.ChkScrollToLast.Checked = this.m_tOptions.m_bScrollToLast;
            this.ChkVerticalLayout.Checked = this.m_tOptions.m_bVerticalLayout;

            this.ChkUseFontSettings.Checked = this.m_tOptions.m_bUseFontSettings;
            // Every installed font family is offered by name.
            foreach (FontFamily tFamily in FontFamily.Families)
            {
                this.CbbFontName.Items.Add(tFamily.Name);
            }
            // Without own font settings the font in use is shown
            if (this.m_tOptions.m_sFontName == "")
            {
                // With no stored name, the boxes show the dialog font, which is the tFont passed
                // to the constructor.
                this.CbbFontName.Text = this.Font.Name;
                this.EdtFontSize.Text = this.Font.Size.ToString();
            }
            else
            {
                this.CbbFontName.Text = this.m_tOptions.m_sFontName;
                this.EdtFontSize.Text = this.m_tOptions.m_fFontSize.ToString();
            }
        }

        private void SetLanguage()
        {
            // Every key is "FrmOptions." followed by the control name, or by Caption for the
            // title, and each call passes the English text as its second argument.
            this.Text = this.m_tLanguage.EntryGetString("FrmOptions.Caption", "Options");
            this.LblDefaultPort.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblDefaultPort", "Default port");
            this.LblFTPPathSeparator.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblFTPPathSeparator", "FTP path separator");
            this.LblLocalStartupFolder.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblLocalStartupFolder", "Local startup folder");
            this.LblRemoteStartupFolder.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblRemoteStartupFolder", "Remote startup folder");
            this.LblFileExtensions.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblFileExtensions", "File extensions");
            this.LblTransferBlockSize.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblTransferBlockSize", "Transfer block size");
            this.LblShredIterations.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblShredIterations", "Shred iterations");
            this.LblCharset.Text = this.m_tLanguage.EntryGetString("FrmOptions.LblCharset", "Charset");
            this.ChkUseFontSettings.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkUseFontSettings", "Use font (name, size)");
            this.ChkConfirmChanges.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkConfirmChanges", "Confirm changes");
            this.ChkAutoConnectList.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkAutoConnectList", "Auto connect and list");
            this.ChkAutomaticSort.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkAutomaticSort", "Automatic sort");
            this.ChkScrollToLast.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkScrollToLast", "Scroll to last entry");
            this.ChkVerticalLayout.Text = this.m_tLanguage.EntryGetString("FrmOptions.ChkVerticalLayout", "Vertical layout (side by side)");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmOptions.BtnCancel", "Cancel");
        }
        #endregion

        #endregion
    }
}
