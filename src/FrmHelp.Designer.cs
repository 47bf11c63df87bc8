using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmHelp : Form
    {
        #region Объявление переменных

        private ClassInit m_tLanguage;              // Класс-интерфейс языка 
        private ClassOptions m_tOptions;            // Настройки сохраняемые в реестре

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.RichTextBox MemHelp;

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.m_tLanguage = tLanguage;
            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this); // Colors for this form - load and set
            this.Font = tFont;
            this.MemHelp.Height = this.m_tOptions.CalcDPIValue(331);

            this.SetLanguage();
        }
        #endregion

        #region Internal function(s)

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmHelp.Caption", "Help");
            this.MemHelp.Text = this.m_tLanguage.EntryGetString("FrmHelp.MemHelp", "Alternate FTP\r\nA simple program for transferring files from or to a FTP server.\r\nThe FTP server is specified by its address, user, password and port.\r\nNOTE: Address and port are always required, a FTP server may also allow\r\nanonymous access or user access without a password. Of cause this is not\r\nrecommended for security reasons - but it is possible.\r\n\r\nThe window is devided into two areas:\r\n\r\nA) The local folder and its files. These are files and folders that are\r\nlocated on the local PC where this program is running on.\r\n\r\nB) The remote folder and its files. These files and folders are normally\r\nstored on a remote PC either in the local network or the internet, but they\r\ncan also be stored on the local PC itself, if a FTP server instance is running\r\non it. This meight be usedful for testing purposes.\r\n\r\nThis program allows you to transfer files from the local side (A) to the\r\nremote side (B) and vice versa:\r\n\r\nC) File transfer from local to remote:\r\nTo do this - simply select a folder on the local PC, list its contents and select\r\nthe files and/or folders you want to transfer. Finally select 'Upload' - you can do this\r\neither from the context menu of the local file list or corresponding button in the\r\ntop of the window.\r\n\r\nD) File transfer from remote to local:\r\nHere you have to select a folder on the FTP server, list its files and select\r\nthe files and/or folders you want to transfer. Finally select 'Download' - you can do this\r\neither from the context menu of the remote file list or corresponding button.\r\n\r\nYou may also do file operations like renaming, deleting or creating folders on both\r\nsides (local and remote). FTP connection profiles may also save to file for further\r\nconnections. The options dialog (View->Options) also allows you to specify some default\r\nsettings (port, FTP path separator, startup folders, ...).\r\n");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmHelp.BtnOK", "OK");
        }

        #endregion

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnOK = new System.Windows.Forms.Button();
            this.MemHelp = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(256, 335);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 0;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // MemHelp
            // 
            this.MemHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MemHelp.Location = new System.Drawing.Point(0, 0);
            this.MemHelp.Name = "MemHelp";
            this.MemHelp.Size = new System.Drawing.Size(622, 331);
            this.MemHelp.TabIndex = 1;
            this.MemHelp.Text = "";
            // 
            // FrmHelp
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(622, 367);
            this.Controls.Add(this.MemHelp);
            this.Controls.Add(this.BtnOK);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
