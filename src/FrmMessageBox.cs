/*
 * Shows a reusable modal message box whose icon, buttons and size depend on each call, and maps
 * the button pressed to its own result enum. The constructor localizes the button captions once,
 * while every DoMessageBox overload funnels into the four-argument one. That overload runs on the
 * parent's UI thread, picks the visible buttons, sizes the window around the wrapped text and
 * centers the buttons. It then reads the m_bToAll flag, which the two "to all" buttons set, to
 * tell "Yes to all" from "Yes" and "No to all" from "No".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmMessageBox : Form
    {
        #region Объявление переменных

        public enum MessageBoxType
        {
            MBT_INFORMATION,
            MBT_CONFIRMATION,
            MBT_ERROR
        }

        public enum MessageBoxButtons
        {
            MBB_OK,
            MBB_YES_NO_CANCEL,
            MBB_YES_YESTOALL_NO_CANCEL,
            MBB_YES_YESTOALL_NO_NOTOALL_CANCEL
        }

        /// <summary>
        /// MBR_NONE is what DoMessageBox returns for OK or for any dialog result it does not map.
        /// </summary>
        public enum MessageBoxResult
        {
            MBR_NONE,
            MBR_YES,
            MBR_YESTOALL,
            MBR_NO,
            MBR_NOTOALL,
            MBR_CANCEL
        }

        private ClassOptions m_tOptions;                    // Настройки сохраняемые в реестре

        private ClassInit m_tLanguage;                      // Класс-интерфейс языка 

        private Form m_tParent;                             // Owner of the box; the box is shown on its thread

        /// <summary>
        /// Reset before every ShowDialog because the same form instance can be shown many times.
        /// </summary>
        private bool m_bToAll;                              // Set by "Yes to all" and "No to all"

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmMessageBox(Font tFont, ClassInit tLanguage, ClassOptions tOptions, Form tParent)
        {
            // Must run first: the controls that the font, colors and captions are applied to are
            // created here.
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tParent = tParent;

            this.SetLanguage();
        }
        #endregion

        #region Private function(s)

        /// <summary>
        /// Wired to both "to all" buttons, which also carry DialogResult Yes or No, so the flag is
        /// already set when ShowDialog returns.
        /// </summary>
        private void BtnToAll_Click(object sender, EventArgs e)
        {
            this.m_bToAll = true;
        }
        #endregion

        #region Public function(s)

        /// <summary>
        /// Message box with the program title
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            // Uses ClassOptions.FTP_TITLE as the title.
            return this.DoMessageBox(sMessage, ClassOptions.FTP_TITLE, tType, tButtons);
        }

        /// <summary>
        /// Information with OK
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, string sTitle)
        {
            return this.DoMessageBox(sMessage, sTitle, MessageBoxType.MBT_INFORMATION, MessageBoxButtons.MBB_OK);
        }

        /// <summary>
        /// Message with OK
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, string sTitle, MessageBoxType tType)
        {
            return this.DoMessageBox(sMessage, sTitle, tType, MessageBoxButtons.MBB_OK);
        }

        /// <summary>
        /// Shows the message modal to the parent and returns the button pressed (MBR_NONE for OK)
        /// </summary>
        public MessageBoxResult DoMessageBox(string sMessage, string sTitle, MessageBoxType tType, MessageBoxButtons tButtons)
        {
            // Called from a worker thread: the thread of the parent shows the box
            if (this.m_tParent.InvokeRequired)
            {
                // Re-enters this method on the parent's thread and blocks the worker until the
                // user answers; the boxed enum is unboxed by the cast.
                return (MessageBoxResult)this.m_tParent.Invoke(new Func<MessageBoxResult>(() => this.DoMessageBox(sMessage, sTitle, tType, tButtons)));
            }

            // Order matters: the first entry becomes the Enter button, the last the Escape button,
            // and the list gives the left-to-right order.
            List<Button> tlButtons = new List<Button>();

            if (tButtons == MessageBoxButtons.MBB_OK)
            {
                tlButtons.Add(this.BtnOK);
            }
            else
            {
                tlButtons.Add(this.BtnYes);
                // MBB_YES_YESTOALL_NO_CANCEL yields Yes, Yes to all, No, Cancel; only the full
                // variant adds No to all.
                if (tButtons != MessageBoxButtons.MBB_YES_NO_CANCEL)
                    tlButtons.Add(this.BtnYesToAll);
                tlButtons.Add(this.BtnNo);
                if (tButtons == MessageBoxButtons.MBB_YES_YESTOALL_NO_NOTOALL_CANCEL)
                    tlButtons.Add(this.BtnNoToAll);
                tlButtons.Add(this.BtnCancel);
            }

            switch (tType)
            {
                case MessageBoxType.MBT_CONFIRMATION:
                    this.PctIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxType.MBT_ERROR:
                    this.PctIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                // MBT_INFORMATION and any other value show the information icon.
                default:
                    this.PctIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
            }

            this.Text = sTitle;
            this.LblMessage.Text = sMessage;
            this.AcceptButton = tlButtons[0];
            this.ActiveControl = tlButtons[0];
            // With MBB_OK the single OK button is both accept and cancel button, so Escape returns
            // MBR_NONE; closing with the title-bar button gives DialogResult.Cancel, so it returns
            // MBR_CANCEL.
            this.CancelButton = tlButtons[tlButtons.Count - 1];

            // Message size, then window size, then the buttons centered below the message
            this.LblMessage.Size = TextRenderer.MeasureText(sMessage, this.Font, new Size(this.m_tOptions.CalcDPIValue(560), 0), TextFormatFlags.WordBreak);
            // The panel height is the lower of the label and the icon, plus a scaled margin.
            this.PnlBackground.Height = Math.Max(this.LblMessage.Bottom, this.PctIcon.Bottom) + this.m_tOptions.CalcDPIValue(12);
            int iGap = this.m_tOptions.CalcDPIValue(6);
            // The total row width has one gap fewer than there are buttons. If CalcDPIValue leaves
            // 6 unchanged, five 110-pixel buttons need 5 * 116 - 6 = 574.
            int iButtonsWidth = tlButtons.Count * (this.BtnOK.Width + iGap) - iGap;
            // The window width is whichever is wider, the text plus a margin or the buttons plus
            // 24. For the five-button case that is at least 598, so the row starts at (598 - 574)
            // / 2 = 12.
            this.ClientSize = new Size(Math.Max(this.LblMessage.Right + this.m_tOptions.CalcDPIValue(12), iButtonsWidth + this.m_tOptions.CalcDPIValue(24)), this.PnlBackground.Height + this.BtnOK.Height + this.m_tOptions.CalcDPIValue(15));

            int iLeft = (this.ClientSize.Width - iButtonsWidth) / 2;
            // This fixed array covers every button. It hides the unused ones and places the used
            // ones in the same order as tlButtons.
            foreach (Button tButton in new Button[] { this.BtnYes, this.BtnYesToAll, this.BtnNo, this.BtnNoToAll, this.BtnCancel, this.BtnOK })
            {
                tButton.Visible = tlButtons.Contains(tButton);
                if (tlButtons.Contains(tButton) == true)
                {
                    tButton.Location = new Point(iLeft, this.PnlBackground.Height + this.m_tOptions.CalcDPIValue(8));
                    iLeft += tButton.Width + iGap;
                }
            }

            this.m_bToAll = false;
            // The parent is the owner, so the box stays over it and is centered on it
            // (CenterParent).
            switch (this.ShowDialog(this.m_tParent))
            {
                case DialogResult.Yes:
                    return this.m_bToAll ? MessageBoxResult.MBR_YESTOALL : MessageBoxResult.MBR_YES;
                case DialogResult.No:
                    return this.m_bToAll ? MessageBoxResult.MBR_NOTOALL : MessageBoxResult.MBR_NO;
                case DialogResult.Cancel:
                    return MessageBoxResult.MBR_CANCEL;
                default:
                    return MessageBoxResult.MBR_NONE;
            }
        }
        #endregion

        #region Internal function(s)

        /// <summary>
        /// Each caption is looked up in the language file under the "FrmMessageBox." key, with the
        /// English text as the fallback.
        /// </summary>
        private void SetLanguage()
        {
            this.BtnYes.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnYes", "Yes");
            this.BtnYesToAll.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnYesToAll", "Yes to all");
            this.BtnNo.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnNo", "No");
            this.BtnNoToAll.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnNoToAll", "No to all");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnCancel", "Cancel");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmMessageBox.BtnOK", "OK");
        }
        #endregion

        #endregion
    }
}
