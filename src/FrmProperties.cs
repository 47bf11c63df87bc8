/*
 * Shows the read-only properties of one list item. After it applies the font, colors and captions,
 * the constructor branches on bIsLocal. A local item is read from disk through FileSystemInfo, and
 * the size (files only) and date passed in are replaced by what the disk reports. A remote item
 * keeps the passed values, and the panel for local-only fields is hidden.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmProperties : Form
    {
        #region Объявление переменных

        private ClassOptions m_tOptions;                    // Настройки сохраняемые в реестре

        private ClassInit m_tLanguage;                      // Класс-интерфейс языка 

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса. sFilePath is the full path of the item (the path column of the lists).
        /// </summary>
        public FrmProperties(Font tFont, ClassInit tLanguage, ClassOptions tOptions, string sFileName, string sFilePath, string sSize, string sDate, bool bIsLocal)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();

            // A local item is read from the disk, a remote one shows what its list holds
            if (bIsLocal == true)
            {
                FileSystemInfo tInfo;

                // A folder keeps the passed sSize, since only FileInfo supplies a Length.
                if (Directory.Exists(sFilePath) == true)
                {
                    tInfo = new DirectoryInfo(sFilePath);
                }
                else
                {
                    // Any path that is not an existing folder is handled as a file. If no file
                    // exists there either, reading Length throws FileNotFoundException.
                    FileInfo tFileInfo = new FileInfo(sFilePath);
                    sSize = tFileInfo.Length.ToString();
                    tInfo = tFileInfo;
                }
                // All three times use the same FTP_DATETIME_FORMAT pattern.
                sDate = tInfo.LastWriteTime.ToString(ClassOptions.FTP_DATETIME_FORMAT);
                this.EdtCreated.Text = tInfo.CreationTime.ToString(ClassOptions.FTP_DATETIME_FORMAT);
                this.EdtAccessed.Text = tInfo.LastAccessTime.ToString(ClassOptions.FTP_DATETIME_FORMAT);
                this.EdtAttributes.Text = tInfo.Attributes.ToString();
            }
            else
            {
                this.PnlLocal.Visible = false;
                // The panel and the client area both shrink by the local panel's height, so the
                // bottom-anchored OK button moves up. At designer scale, 278 - 96 gives a client
                // height of 182.
                this.PnlBackground.Height -= this.PnlLocal.Height;
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - this.PnlLocal.Height);
            }

            // The folder is the path with the name cut off its end
            this.EdtName.Text = sFileName;
            // This only works when sFilePath ends with sFileName. For example, "C:\data\a.txt"
            // with "a.txt" gives "C:\data\". A name longer than the path makes Substring throw
            // ArgumentOutOfRangeException.
            this.EdtFolder.Text = sFilePath.Substring(0, sFilePath.Length - sFileName.Length);
            this.EdtSize.Text = sSize;
            this.EdtDate.Text = sDate;
        }
        #endregion

        #region Internal function(s)

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmProperties.Caption", "Properties");
            this.LblName.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblName", "Name");
            this.LblFolder.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblFolder", "Folder");
            this.LblSize.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblSize", "Size");
            this.LblDate.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblDate", "Date");
            this.LblCreated.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblCreated", "Created");
            this.LblAccessed.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblAccessed", "Last access");
            this.LblAttributes.Text = this.m_tLanguage.EntryGetString("FrmProperties.LblAttributes", "Attributes");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmProperties.BtnOK", "OK");
        }
        #endregion

        #endregion
    }
}
