using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmFTPSettings : Form
    {
        #region Объявление переменных

        public ClassOptions m_tOptions;                     // Настройки сохраняемые в реестре

        public ClassInit m_tLanguage;                       // Класс-интерфейс языка 

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmFTPSettings(Font tFont, ClassInit tLanguage, ClassOptions tOptions)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.SetLanguage();
        }
        #endregion

        #region Private function(s)

        private void BtnPasswordView_Click(object sender, EventArgs e)
        {
            if (this.EdtPassword.PasswordChar == 0)
            {
                this.EdtPassword.PasswordChar = '*';
                this.EdtPassword.UseSystemPasswordChar = true;
            }
            else
            {
                this.EdtPassword.PasswordChar = '\0';
                this.EdtPassword.UseSystemPasswordChar = false;
            }
        }

        private void ChkUseSFTP_CheckedChanged(object sender, EventArgs e)
        {
            this.PnlFTPSettings.Visible = !this.ChkUseSFTP.Checked;

            if (this.ChkUseSFTP.Checked == false)
                this.PnlBackground.Height = this.ChkUseSFTP.Top + this.ChkUseSFTP.Height + this.PnlFTPSettings.Height + this.m_tOptions.CalcDPIValue(9);
            else
                this.PnlBackground.Height = this.ChkUseSFTP.Top + this.ChkUseSFTP.Height + this.m_tOptions.CalcDPIValue(6);
            this.ClientSize = new Size(this.ClientSize.Width, this.PnlBackground.Height + this.BtnOK.Height + this.m_tOptions.CalcDPIValue(15));
        }

        private void BtnCopy_Click(object sender, EventArgs e)
        {
            string sText = "";
            
            sText = this.LblServer.Text + ": " + this.EdtServer.Text + "\r\n";
            sText += this.LblUser.Text + ": " + this.EdtUser.Text + "\r\n";
            sText += this.LblPassword.Text + ": " + this.EdtPassword.Text + "\r\n";
            sText += this.LblPort.Text + ": " + this.EdtPort.Text + "\r\n";
            sText += this.ChkUseSFTP.Text + ": " + this.ChkUseSFTP.Checked.ToString() + "\r\n";
            if (this.ChkUseSFTP.Checked == false)
            {
                sText += this.LblEncryptionMode.Text + ": " + this.CbbEncyrptionMode.Text + "\r\n";
                sText += this.LblSslProtocols.Text + ": " + this.CbbSslProtocols.Text + "\r\n";
                sText += this.LblDataConnectionType.Text + ": " + this.CbbDataConnectionType.Text + "\r\n";
                sText += this.LblEncoding.Text + ": " + this.CbbEncoding.Text;
            }
            Clipboard.SetText(sText);
        }
        #endregion

        #region Public function(s)

        /// <summary>
        /// Belegung der Entries mit Werten aus dem Settings-Objekt
        /// </summary>
        public void InitSettings(ClassFTPSettings tSettings)
        {
            this.EdtServer.Text = tSettings.FTPServer;
            this.EdtUser.Text = tSettings.FTPUser;
            this.EdtPassword.Text = tSettings.FTPPassword;
            this.EdtPort.Text = tSettings.FTPPort.ToString();
            this.ChkUseSFTP.Checked = tSettings.FTPUseSFTP;
            this.CbbEncyrptionMode.SelectedIndex = this.EncryptionModeToIndex(tSettings.FTPEncrytionMode);
            this.CbbSslProtocols.SelectedIndex = this.SslProtocolsToIndex(tSettings.FTPSslProtocols);
            this.CbbDataConnectionType.SelectedIndex = this.DataConnectionTypeToIndex(tSettings.FTPDataConnectionType);
            this.m_tOptions.SetAllCharsetsToComboBox(ref this.CbbEncoding);
            this.CbbEncoding.SelectedIndex = -1; // Tiny bug in Windows Forms marks the Text by default
            this.CbbEncoding.Text = tSettings.FTPEncoding;
            this.ChkAutoConnect.Checked = tSettings.FTPAutoConnect;
        }

        /// <summary>
        /// Auslesen der Entries und speichern in Settings-Objekt
        /// </summary>
        public void StoreSettings(ref ClassFTPSettings tSettings)
        {
            // Püfung und Speichern der FTP-Einstellungen
            tSettings.FTPServer = this.EdtServer.Text;
            tSettings.FTPUser = this.EdtUser.Text;
            tSettings.FTPPassword = this.EdtPassword.Text;
            int iPort;
            Int32.TryParse(this.EdtPort.Text, out iPort);
            if (iPort == 0) iPort = ClassFTPBase.CLASSFTP_PORT_DEF;
            tSettings.FTPPort = iPort;
            tSettings.FTPUseSFTP = this.ChkUseSFTP.Checked;
            tSettings.FTPEncrytionMode = this.IndexToEncryptionMode(this.CbbEncyrptionMode.SelectedIndex);
            tSettings.FTPSslProtocols = this.IndexToSslProtocols(this.CbbSslProtocols.SelectedIndex);
            tSettings.FTPDataConnectionType = this.IndexToDataConnectionType(this.CbbDataConnectionType.SelectedIndex);
            tSettings.FTPEncoding = this.m_tOptions.CheckCharset(this.CbbEncoding.Text);
            if (tSettings.FTPEncoding == "")
                tSettings.FTPEncoding = this.m_tOptions.m_sCharset;
            tSettings.FTPAutoConnect = this.ChkAutoConnect.Checked;
        }
        
        public int EncryptionModeToIndex(FluentFTP.FtpEncryptionMode tEncryptionMode)
        {
            switch (tEncryptionMode)
            {
                case FluentFTP.FtpEncryptionMode.Implicit:
                    return 1;
                case FluentFTP.FtpEncryptionMode.Explicit:
                    return 2;
                default:
                    return 0;
            }
        }

        public FluentFTP.FtpEncryptionMode IndexToEncryptionMode(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return FluentFTP.FtpEncryptionMode.Implicit;
                case 2:
                    return FluentFTP.FtpEncryptionMode.Explicit;
                default:
                    return FluentFTP.FtpEncryptionMode.None;
            }
        }

        public int SslProtocolsToIndex(System.Security.Authentication.SslProtocols tSslProtocols)
        {
            switch (tSslProtocols)
            {
                case System.Security.Authentication.SslProtocols.Ssl2:
                    return 1;
                case System.Security.Authentication.SslProtocols.Ssl3:
                    return 2;
                case System.Security.Authentication.SslProtocols.Tls:
                    return 3;
                case System.Security.Authentication.SslProtocols.Default:
                    return 4;
                default:
                    return 0;
            }
        }

        public System.Security.Authentication.SslProtocols IndexToSslProtocols(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return System.Security.Authentication.SslProtocols.Ssl2;
                case 2:
                    return System.Security.Authentication.SslProtocols.Ssl3;
                case 3:
                    return System.Security.Authentication.SslProtocols.Tls;
                case 4:
                    return System.Security.Authentication.SslProtocols.Default;
                default:
                    return System.Security.Authentication.SslProtocols.None;
            }
        }

        public int DataConnectionTypeToIndex(FluentFTP.FtpDataConnectionType tDataConnectionType)
        {
            switch (tDataConnectionType)
            {
                case FluentFTP.FtpDataConnectionType.PASV:
                    return 1;
                case FluentFTP.FtpDataConnectionType.PASVEX:
                    return 2;
                case FluentFTP.FtpDataConnectionType.EPSV:
                    return 3;
                case FluentFTP.FtpDataConnectionType.AutoActive:
                    return 4;
                case FluentFTP.FtpDataConnectionType.PORT:
                    return 5;
                case FluentFTP.FtpDataConnectionType.EPRT:
                    return 6;
                default:
                    return 0;
            }
        }

        public FluentFTP.FtpDataConnectionType IndexToDataConnectionType(int iIndex)
        {
            switch (iIndex)
            {
                case 1:
                    return FluentFTP.FtpDataConnectionType.PASV;
                case 2:
                    return FluentFTP.FtpDataConnectionType.PASVEX;
                case 3:
                    return FluentFTP.FtpDataConnectionType.EPSV;
                case 4:
                    return FluentFTP.FtpDataConnectionType.AutoActive;
                case 5:
                    return FluentFTP.FtpDataConnectionType.PORT;
                case 6:
                    return FluentFTP.FtpDataConnectionType.EPRT;
                default:
                    return FluentFTP.FtpDataConnectionType.AutoPassive;
            }
        }
        #endregion

        #region Internal function(s)

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.Caption", "FTP settings");
            this.LblServer.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblServer", "Server");
            this.LblUser.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblUser", "User");
            this.LblPassword.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblPassword", "Password");
            this.LblPort.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblPort", "Port");
            this.ChkUseSFTP.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.ChkUseSFTP", "Use SFTP client");
            this.LblEncryptionMode.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblEncryptionMode", "Encryption mode");
            this.LblSslProtocols.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblSslProtocols", "Ssl protocol");
            this.LblDataConnectionType.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblDataConnectionType", "Data connection type");
            this.LblEncoding.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.LblEncoding", "Charset");
            this.ChkAutoConnect.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.ChkAutoConnect", "Detect settings automatically (takes time!)");
            this.BtnCopy.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.BtnCopy", "Copy");
            this.BtnOK.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.BtnOK", "OK");
            this.BtnCancel.Text = this.m_tLanguage.EntryGetString("FrmFTPSettings.BtnCancel", "Cancel");
        }
        #endregion

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;
        private System.Windows.Forms.TextBox EdtPassword;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.TextBox EdtUser;
        private System.Windows.Forms.Label LblUser;
        private System.Windows.Forms.TextBox EdtServer;
        private System.Windows.Forms.Label LblServer;
        private System.Windows.Forms.TextBox EdtPort;
        private System.Windows.Forms.Label LblPort;
        private System.Windows.Forms.Button BtnCopy;
        private System.Windows.Forms.CheckBox ChkUseSFTP;
        private System.Windows.Forms.Panel PnlFTPSettings;
        private System.Windows.Forms.CheckBox ChkAutoConnect;
        private System.Windows.Forms.ComboBox CbbEncoding;
        private System.Windows.Forms.Label LblEncoding;
        private System.Windows.Forms.ComboBox CbbDataConnectionType;
        private System.Windows.Forms.Label LblDataConnectionType;
        private System.Windows.Forms.ComboBox CbbSslProtocols;
        private System.Windows.Forms.Label LblSslProtocols;
        private System.Windows.Forms.ComboBox CbbEncyrptionMode;
        private System.Windows.Forms.Label LblEncryptionMode;
        private Button BtnPasswordView;

        #endregion
        #region Code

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
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.BtnPasswordView = new System.Windows.Forms.Button();
            this.PnlFTPSettings = new System.Windows.Forms.Panel();
            this.ChkAutoConnect = new System.Windows.Forms.CheckBox();
            this.CbbEncoding = new System.Windows.Forms.ComboBox();
            this.LblEncoding = new System.Windows.Forms.Label();
            this.CbbDataConnectionType = new System.Windows.Forms.ComboBox();
            this.LblDataConnectionType = new System.Windows.Forms.Label();
            this.CbbSslProtocols = new System.Windows.Forms.ComboBox();
            this.LblSslProtocols = new System.Windows.Forms.Label();
            this.CbbEncyrptionMode = new System.Windows.Forms.ComboBox();
            this.LblEncryptionMode = new System.Windows.Forms.Label();
            this.ChkUseSFTP = new System.Windows.Forms.CheckBox();
            this.BtnCopy = new System.Windows.Forms.Button();
            this.EdtPort = new System.Windows.Forms.TextBox();
            this.LblPort = new System.Windows.Forms.Label();
            this.EdtPassword = new System.Windows.Forms.TextBox();
            this.LblPassword = new System.Windows.Forms.Label();
            this.EdtUser = new System.Windows.Forms.TextBox();
            this.LblUser = new System.Windows.Forms.Label();
            this.EdtServer = new System.Windows.Forms.TextBox();
            this.LblServer = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PnlFTPSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.PnlBackground.Controls.Add(this.BtnPasswordView);
            this.PnlBackground.Controls.Add(this.PnlFTPSettings);
            this.PnlBackground.Controls.Add(this.ChkUseSFTP);
            this.PnlBackground.Controls.Add(this.BtnCopy);
            this.PnlBackground.Controls.Add(this.EdtPort);
            this.PnlBackground.Controls.Add(this.LblPort);
            this.PnlBackground.Controls.Add(this.EdtPassword);
            this.PnlBackground.Controls.Add(this.LblPassword);
            this.PnlBackground.Controls.Add(this.EdtUser);
            this.PnlBackground.Controls.Add(this.LblUser);
            this.PnlBackground.Controls.Add(this.EdtServer);
            this.PnlBackground.Controls.Add(this.LblServer);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(575, 388);
            this.PnlBackground.TabIndex = 0;
            // 
            // BtnPasswordView
            // 
            this.BtnPasswordView.BackColor = System.Drawing.SystemColors.Control;
            this.BtnPasswordView.Location = new System.Drawing.Point(419, 91);
            this.BtnPasswordView.Name = "BtnPasswordView";
            this.BtnPasswordView.Size = new System.Drawing.Size(28, 26);
            this.BtnPasswordView.TabIndex = 6;
            this.BtnPasswordView.Text = "!";
            this.BtnPasswordView.UseVisualStyleBackColor = true;
            this.BtnPasswordView.Click += new System.EventHandler(this.BtnPasswordView_Click);
            // 
            // PnlFTPSettings
            // 
            this.PnlFTPSettings.Controls.Add(this.ChkAutoConnect);
            this.PnlFTPSettings.Controls.Add(this.CbbEncoding);
            this.PnlFTPSettings.Controls.Add(this.LblEncoding);
            this.PnlFTPSettings.Controls.Add(this.CbbDataConnectionType);
            this.PnlFTPSettings.Controls.Add(this.LblDataConnectionType);
            this.PnlFTPSettings.Controls.Add(this.CbbSslProtocols);
            this.PnlFTPSettings.Controls.Add(this.LblSslProtocols);
            this.PnlFTPSettings.Controls.Add(this.CbbEncyrptionMode);
            this.PnlFTPSettings.Controls.Add(this.LblEncryptionMode);
            this.PnlFTPSettings.Location = new System.Drawing.Point(3, 189);
            this.PnlFTPSettings.Name = "PnlFTPSettings";
            this.PnlFTPSettings.Size = new System.Drawing.Size(444, 196);
            this.PnlFTPSettings.TabIndex = 10;
            // 
            // ChkAutoConnect
            // 
            this.ChkAutoConnect.AutoSize = true;
            this.ChkAutoConnect.Location = new System.Drawing.Point(18, 167);
            this.ChkAutoConnect.Name = "ChkAutoConnect";
            this.ChkAutoConnect.Size = new System.Drawing.Size(96, 19);
            this.ChkAutoConnect.TabIndex = 8;
            this.ChkAutoConnect.Text = "Auto connect";
            this.ChkAutoConnect.UseVisualStyleBackColor = true;
            // 
            // CbbEncoding
            // 
            this.CbbEncoding.FormattingEnabled = true;
            this.CbbEncoding.Location = new System.Drawing.Point(237, 128);
            this.CbbEncoding.Name = "CbbEncoding";
            this.CbbEncoding.Size = new System.Drawing.Size(192, 23);
            this.CbbEncoding.TabIndex = 7;
            // 
            // LblEncoding
            // 
            this.LblEncoding.AutoSize = true;
            this.LblEncoding.Location = new System.Drawing.Point(15, 131);
            this.LblEncoding.Name = "LblEncoding";
            this.LblEncoding.Size = new System.Drawing.Size(59, 15);
            this.LblEncoding.TabIndex = 6;
            this.LblEncoding.Text = "Encoding";
            // 
            // CbbDataConnectionType
            // 
            this.CbbDataConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbDataConnectionType.FormattingEnabled = true;
            this.CbbDataConnectionType.Items.AddRange(new object[] {
            "Autopassive",
            "PASV",
            "PASVEX",
            "EPSV",
            "AutoActive",
            "PORT",
            "EPRT"});
            this.CbbDataConnectionType.Location = new System.Drawing.Point(237, 88);
            this.CbbDataConnectionType.Name = "CbbDataConnectionType";
            this.CbbDataConnectionType.Size = new System.Drawing.Size(192, 23);
            this.CbbDataConnectionType.TabIndex = 5;
            // 
            // LblDataConnectionType
            // 
            this.LblDataConnectionType.AutoSize = true;
            this.LblDataConnectionType.Location = new System.Drawing.Point(15, 91);
            this.LblDataConnectionType.Name = "LblDataConnectionType";
            this.LblDataConnectionType.Size = new System.Drawing.Size(121, 15);
            this.LblDataConnectionType.TabIndex = 4;
            this.LblDataConnectionType.Text = "Data connection type";
            // 
            // CbbSslProtocols
            // 
            this.CbbSslProtocols.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbSslProtocols.FormattingEnabled = true;
            this.CbbSslProtocols.Items.AddRange(new object[] {
            "None",
            "Ssl2",
            "Ssl3",
            "Tls",
            "Default"});
            this.CbbSslProtocols.Location = new System.Drawing.Point(237, 50);
            this.CbbSslProtocols.Name = "CbbSslProtocols";
            this.CbbSslProtocols.Size = new System.Drawing.Size(192, 23);
            this.CbbSslProtocols.TabIndex = 3;
            // 
            // LblSslProtocols
            // 
            this.LblSslProtocols.AutoSize = true;
            this.LblSslProtocols.Location = new System.Drawing.Point(15, 53);
            this.LblSslProtocols.Name = "LblSslProtocols";
            this.LblSslProtocols.Size = new System.Drawing.Size(77, 15);
            this.LblSslProtocols.TabIndex = 2;
            this.LblSslProtocols.Text = "Ssl protocols";
            // 
            // CbbEncyrptionMode
            // 
            this.CbbEncyrptionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbbEncyrptionMode.FormattingEnabled = true;
            this.CbbEncyrptionMode.Items.AddRange(new object[] {
            "None",
            "Implicit",
            "Explicit"});
            this.CbbEncyrptionMode.Location = new System.Drawing.Point(237, 11);
            this.CbbEncyrptionMode.Name = "CbbEncyrptionMode";
            this.CbbEncyrptionMode.Size = new System.Drawing.Size(192, 23);
            this.CbbEncyrptionMode.TabIndex = 1;
            // 
            // LblEncryptionMode
            // 
            this.LblEncryptionMode.AutoSize = true;
            this.LblEncryptionMode.Location = new System.Drawing.Point(15, 14);
            this.LblEncryptionMode.Name = "LblEncryptionMode";
            this.LblEncryptionMode.Size = new System.Drawing.Size(99, 15);
            this.LblEncryptionMode.TabIndex = 0;
            this.LblEncryptionMode.Text = "Encryption Mode";
            // 
            // ChkUseSFTP
            // 
            this.ChkUseSFTP.AutoSize = true;
            this.ChkUseSFTP.Location = new System.Drawing.Point(15, 164);
            this.ChkUseSFTP.Name = "ChkUseSFTP";
            this.ChkUseSFTP.Size = new System.Drawing.Size(113, 19);
            this.ChkUseSFTP.TabIndex = 9;
            this.ChkUseSFTP.Text = "Use SFTP client";
            this.ChkUseSFTP.UseVisualStyleBackColor = true;
            this.ChkUseSFTP.CheckedChanged += new System.EventHandler(this.ChkUseSFTP_CheckedChanged);
            // 
            // BtnCopy
            // 
            this.BtnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.BtnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.BtnCopy.Location = new System.Drawing.Point(453, 352);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(110, 26);
            this.BtnCopy.TabIndex = 11;
            this.BtnCopy.Text = "Copy";
            this.BtnCopy.UseVisualStyleBackColor = true;
            this.BtnCopy.Click += new System.EventHandler(this.BtnCopy_Click);
            // 
            // EdtPort
            // 
            this.EdtPort.Location = new System.Drawing.Point(234, 127);
            this.EdtPort.Name = "EdtPort";
            this.EdtPort.Size = new System.Drawing.Size(71, 21);
            this.EdtPort.TabIndex = 8;
            // 
            // LblPort
            // 
            this.LblPort.AutoSize = true;
            this.LblPort.Location = new System.Drawing.Point(12, 130);
            this.LblPort.Name = "LblPort";
            this.LblPort.Size = new System.Drawing.Size(29, 15);
            this.LblPort.TabIndex = 7;
            this.LblPort.Text = "Port";
            // 
            // EdtPassword
            // 
            this.EdtPassword.Location = new System.Drawing.Point(234, 91);
            this.EdtPassword.Name = "EdtPassword";
            this.EdtPassword.PasswordChar = '*';
            this.EdtPassword.Size = new System.Drawing.Size(179, 21);
            this.EdtPassword.TabIndex = 5;
            this.EdtPassword.UseSystemPasswordChar = true;
            // 
            // LblPassword
            // 
            this.LblPassword.AutoSize = true;
            this.LblPassword.Location = new System.Drawing.Point(12, 94);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(61, 15);
            this.LblPassword.TabIndex = 4;
            this.LblPassword.Text = "Password";
            // 
            // EdtUser
            // 
            this.EdtUser.Location = new System.Drawing.Point(234, 53);
            this.EdtUser.Name = "EdtUser";
            this.EdtUser.Size = new System.Drawing.Size(179, 21);
            this.EdtUser.TabIndex = 3;
            // 
            // LblUser
            // 
            this.LblUser.AutoSize = true;
            this.LblUser.Location = new System.Drawing.Point(12, 56);
            this.LblUser.Name = "LblUser";
            this.LblUser.Size = new System.Drawing.Size(33, 15);
            this.LblUser.TabIndex = 2;
            this.LblUser.Text = "User";
            // 
            // EdtServer
            // 
            this.EdtServer.Location = new System.Drawing.Point(234, 17);
            this.EdtServer.Name = "EdtServer";
            this.EdtServer.Size = new System.Drawing.Size(329, 21);
            this.EdtServer.TabIndex = 1;
            // 
            // LblServer
            // 
            this.LblServer.AutoSize = true;
            this.LblServer.Location = new System.Drawing.Point(12, 20);
            this.LblServer.Name = "LblServer";
            this.LblServer.Size = new System.Drawing.Size(42, 15);
            this.LblServer.TabIndex = 0;
            this.LblServer.Text = "Server";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(290, 396);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(174, 396);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmFTPSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(575, 430);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFTPSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP settings";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PnlFTPSettings.ResumeLayout(false);
            this.PnlFTPSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
