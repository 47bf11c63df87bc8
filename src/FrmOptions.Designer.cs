using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    partial class FrmOptions
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblDefaultPort;
        private System.Windows.Forms.TextBox EdtDefaultPort;
        private System.Windows.Forms.Label LblFTPPathSeparator;
        private System.Windows.Forms.TextBox EdtFTPPathSeparator;
        private System.Windows.Forms.Label LblLocalStartupFolder;
        private System.Windows.Forms.TextBox EdtLocalStartupFolder;
        private System.Windows.Forms.Label LblRemoteStartupFolder;
        private System.Windows.Forms.TextBox EdtRemoteStartupFolder;
        private System.Windows.Forms.Label LblFileExtensions;
        private System.Windows.Forms.TextBox EdtFileExtensions;
        private System.Windows.Forms.Label LblTransferBlockSize;
        private System.Windows.Forms.TextBox EdtTransferBlockSize;
        private System.Windows.Forms.Label LblShredIterations;
        private System.Windows.Forms.TextBox EdtShredIterations;
        private System.Windows.Forms.Label LblCharset;
        private System.Windows.Forms.ComboBox CbbCharset;
        private System.Windows.Forms.CheckBox ChkUseFontSettings;
        private System.Windows.Forms.ComboBox CbbFontName;
        private System.Windows.Forms.TextBox EdtFontSize;
        private System.Windows.Forms.CheckBox ChkConfirmChanges;
        private System.Windows.Forms.CheckBox ChkAutoConnectList;
        private System.Windows.Forms.CheckBox ChkAutomaticSort;
        private System.Windows.Forms.CheckBox ChkScrollToLast;
        private System.Windows.Forms.CheckBox ChkVerticalLayout;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOK;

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
            this.PnlBackground = new System.Windows.Forms.Panel();
            this.LblDefaultPort = new System.Windows.Forms.Label();
            this.EdtDefaultPort = new System.Windows.Forms.TextBox();
            this.LblFTPPathSeparator = new System.Windows.Forms.Label();
            this.EdtFTPPathSeparator = new System.Windows.Forms.TextBox();
            this.LblLocalStartupFolder = new System.Windows.Forms.Label();
            this.EdtLocalStartupFolder = new System.Windows.Forms.TextBox();
            this.LblRemoteStartupFolder = new System.Windows.Forms.Label();
            this.EdtRemoteStartupFolder = new System.Windows.Forms.TextBox();
            this.LblFileExtensions = new System.Windows.Forms.Label();
            this.EdtFileExtensions = new System.Windows.Forms.TextBox();
            this.LblTransferBlockSize = new System.Windows.Forms.Label();
            this.EdtTransferBlockSize = new System.Windows.Forms.TextBox();
            this.LblShredIterations = new System.Windows.Forms.Label();
            this.EdtShredIterations = new System.Windows.Forms.TextBox();
            this.LblCharset = new System.Windows.Forms.Label();
            this.CbbCharset = new System.Windows.Forms.ComboBox();
            this.ChkUseFontSettings = new System.Windows.Forms.CheckBox();
            this.CbbFontName = new System.Windows.Forms.ComboBox();
            this.EdtFontSize = new System.Windows.Forms.TextBox();
            this.ChkConfirmChanges = new System.Windows.Forms.CheckBox();
            this.ChkAutoConnectList = new System.Windows.Forms.CheckBox();
            this.ChkAutomaticSort = new System.Windows.Forms.CheckBox();
            this.ChkScrollToLast = new System.Windows.Forms.CheckBox();
            this.ChkVerticalLayout = new System.Windows.Forms.CheckBox();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.PnlBackground.Controls.Add(this.ChkVerticalLayout);
            this.PnlBackground.Controls.Add(this.ChkScrollToLast);
            this.PnlBackground.Controls.Add(this.ChkAutomaticSort);
            this.PnlBackground.Controls.Add(this.ChkAutoConnectList);
            this.PnlBackground.Controls.Add(this.ChkConfirmChanges);
            this.PnlBackground.Controls.Add(this.ChkUseFontSettings);
            this.PnlBackground.Controls.Add(this.CbbFontName);
            this.PnlBackground.Controls.Add(this.EdtFontSize);
            this.PnlBackground.Controls.Add(this.LblCharset);
            this.PnlBackground.Controls.Add(this.CbbCharset);
            this.PnlBackground.Controls.Add(this.LblShredIterations);
            this.PnlBackground.Controls.Add(this.EdtShredIterations);
            this.PnlBackground.Controls.Add(this.LblTransferBlockSize);
            this.PnlBackground.Controls.Add(this.EdtTransferBlockSize);
            this.PnlBackground.Controls.Add(this.LblFileExtensions);
            this.PnlBackground.Controls.Add(this.EdtFileExtensions);
            this.PnlBackground.Controls.Add(this.LblRemoteStartupFolder);
            this.PnlBackground.Controls.Add(this.EdtRemoteStartupFolder);
            this.PnlBackground.Controls.Add(this.LblLocalStartupFolder);
            this.PnlBackground.Controls.Add(this.EdtLocalStartupFolder);
            this.PnlBackground.Controls.Add(this.LblFTPPathSeparator);
            this.PnlBackground.Controls.Add(this.EdtFTPPathSeparator);
            this.PnlBackground.Controls.Add(this.LblDefaultPort);
            this.PnlBackground.Controls.Add(this.EdtDefaultPort);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(575, 437);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblDefaultPort
            // 
            this.LblDefaultPort.AutoSize = true;
            this.LblDefaultPort.Location = new System.Drawing.Point(12, 20);
            this.LblDefaultPort.Name = "LblDefaultPort";
            this.LblDefaultPort.Size = new System.Drawing.Size(120, 15);
            this.LblDefaultPort.TabIndex = 0;
            this.LblDefaultPort.Text = "Default port";
            // 
            // EdtDefaultPort
            // 
            this.EdtDefaultPort.Location = new System.Drawing.Point(234, 17);
            this.EdtDefaultPort.Name = "EdtDefaultPort";
            this.EdtDefaultPort.Size = new System.Drawing.Size(71, 21);
            this.EdtDefaultPort.TabIndex = 1;
            // 
            // LblFTPPathSeparator
            // 
            this.LblFTPPathSeparator.AutoSize = true;
            this.LblFTPPathSeparator.Location = new System.Drawing.Point(12, 56);
            this.LblFTPPathSeparator.Name = "LblFTPPathSeparator";
            this.LblFTPPathSeparator.Size = new System.Drawing.Size(120, 15);
            this.LblFTPPathSeparator.TabIndex = 2;
            this.LblFTPPathSeparator.Text = "FTP path separator";
            // 
            // EdtFTPPathSeparator
            // 
            this.EdtFTPPathSeparator.Location = new System.Drawing.Point(234, 53);
            this.EdtFTPPathSeparator.Name = "EdtFTPPathSeparator";
            this.EdtFTPPathSeparator.Size = new System.Drawing.Size(71, 21);
            this.EdtFTPPathSeparator.TabIndex = 3;
            // 
            // LblLocalStartupFolder
            // 
            this.LblLocalStartupFolder.AutoSize = true;
            this.LblLocalStartupFolder.Location = new System.Drawing.Point(12, 92);
            this.LblLocalStartupFolder.Name = "LblLocalStartupFolder";
            this.LblLocalStartupFolder.Size = new System.Drawing.Size(120, 15);
            this.LblLocalStartupFolder.TabIndex = 4;
            this.LblLocalStartupFolder.Text = "Local startup folder";
            // 
            // EdtLocalStartupFolder
            // 
            this.EdtLocalStartupFolder.Location = new System.Drawing.Point(234, 89);
            this.EdtLocalStartupFolder.Name = "EdtLocalStartupFolder";
            this.EdtLocalStartupFolder.Size = new System.Drawing.Size(329, 21);
            this.EdtLocalStartupFolder.TabIndex = 5;
            // 
            // LblRemoteStartupFolder
            // 
            this.LblRemoteStartupFolder.AutoSize = true;
            this.LblRemoteStartupFolder.Location = new System.Drawing.Point(12, 128);
            this.LblRemoteStartupFolder.Name = "LblRemoteStartupFolder";
            this.LblRemoteStartupFolder.Size = new System.Drawing.Size(120, 15);
            this.LblRemoteStartupFolder.TabIndex = 6;
            this.LblRemoteStartupFolder.Text = "Remote startup folder";
            // 
            // EdtRemoteStartupFolder
            // 
            this.EdtRemoteStartupFolder.Location = new System.Drawing.Point(234, 125);
            this.EdtRemoteStartupFolder.Name = "EdtRemoteStartupFolder";
            this.EdtRemoteStartupFolder.Size = new System.Drawing.Size(329, 21);
            this.EdtRemoteStartupFolder.TabIndex = 7;
            // 
            // LblFileExtensions
            // 
            this.LblFileExtensions.AutoSize = true;
            this.LblFileExtensions.Location = new System.Drawing.Point(12, 164);
            this.LblFileExtensions.Name = "LblFileExtensions";
            this.LblFileExtensions.Size = new System.Drawing.Size(120, 15);
            this.LblFileExtensions.TabIndex = 8;
            this.LblFileExtensions.Text = "File extensions";
            // 
            // EdtFileExtensions
            // 
            this.EdtFileExtensions.Location = new System.Drawing.Point(234, 161);
            this.EdtFileExtensions.Name = "EdtFileExtensions";
            this.EdtFileExtensions.Size = new System.Drawing.Size(329, 21);
            this.EdtFileExtensions.TabIndex = 9;
            // 
            // LblTransferBlockSize
            // 
            this.LblTransferBlockSize.AutoSize = true;
            this.LblTransferBlockSize.Location = new System.Drawing.Point(12, 200);
            this.LblTransferBlockSize.Name = "LblTransferBlockSize";
            this.LblTransferBlockSize.Size = new System.Drawing.Size(120, 15);
            this.LblTransferBlockSize.TabIndex = 10;
            this.LblTransferBlockSize.Text = "Transfer block size";
            // 
            // EdtTransferBlockSize
            // 
            this.EdtTransferBlockSize.Location = new System.Drawing.Point(234, 197);
            this.EdtTransferBlockSize.Name = "EdtTransferBlockSize";
            this.EdtTransferBlockSize.Size = new System.Drawing.Size(100, 21);
            this.EdtTransferBlockSize.TabIndex = 11;
            // 
            // LblShredIterations
            // 
            this.LblShredIterations.AutoSize = true;
            this.LblShredIterations.Location = new System.Drawing.Point(12, 236);
            this.LblShredIterations.Name = "LblShredIterations";
            this.LblShredIterations.Size = new System.Drawing.Size(120, 15);
            this.LblShredIterations.TabIndex = 12;
            this.LblShredIterations.Text = "Shred iterations";
            // 
            // EdtShredIterations
            // 
            this.EdtShredIterations.Location = new System.Drawing.Point(234, 233);
            this.EdtShredIterations.Name = "EdtShredIterations";
            this.EdtShredIterations.Size = new System.Drawing.Size(71, 21);
            this.EdtShredIterations.TabIndex = 13;
            // 
            // LblCharset
            // 
            this.LblCharset.AutoSize = true;
            this.LblCharset.Location = new System.Drawing.Point(12, 272);
            this.LblCharset.Name = "LblCharset";
            this.LblCharset.Size = new System.Drawing.Size(120, 15);
            this.LblCharset.TabIndex = 14;
            this.LblCharset.Text = "Charset";
            // 
            // CbbCharset
            // 
            this.CbbCharset.FormattingEnabled = true;
            this.CbbCharset.Location = new System.Drawing.Point(234, 269);
            this.CbbCharset.Name = "CbbCharset";
            this.CbbCharset.Size = new System.Drawing.Size(179, 21);
            this.CbbCharset.TabIndex = 15;
            // 
            // ChkUseFontSettings
            // 
            this.ChkUseFontSettings.AutoSize = true;
            this.ChkUseFontSettings.Location = new System.Drawing.Point(15, 307);
            this.ChkUseFontSettings.Name = "ChkUseFontSettings";
            this.ChkUseFontSettings.Size = new System.Drawing.Size(150, 19);
            this.ChkUseFontSettings.TabIndex = 16;
            this.ChkUseFontSettings.Text = "Use font (name, size)";
            this.ChkUseFontSettings.UseVisualStyleBackColor = true;
            // 
            // CbbFontName
            // 
            this.CbbFontName.FormattingEnabled = true;
            this.CbbFontName.Location = new System.Drawing.Point(234, 305);
            this.CbbFontName.Name = "CbbFontName";
            this.CbbFontName.Size = new System.Drawing.Size(252, 21);
            this.CbbFontName.TabIndex = 17;
            // 
            // EdtFontSize
            // 
            this.EdtFontSize.Location = new System.Drawing.Point(492, 305);
            this.EdtFontSize.Name = "EdtFontSize";
            this.EdtFontSize.Size = new System.Drawing.Size(71, 21);
            this.EdtFontSize.TabIndex = 18;
            // 
            // ChkConfirmChanges
            // 
            this.ChkConfirmChanges.AutoSize = true;
            this.ChkConfirmChanges.Location = new System.Drawing.Point(15, 345);
            this.ChkConfirmChanges.Name = "ChkConfirmChanges";
            this.ChkConfirmChanges.Size = new System.Drawing.Size(150, 19);
            this.ChkConfirmChanges.TabIndex = 19;
            this.ChkConfirmChanges.Text = "Confirm changes";
            this.ChkConfirmChanges.UseVisualStyleBackColor = true;
            // 
            // ChkAutoConnectList
            // 
            this.ChkAutoConnectList.AutoSize = true;
            this.ChkAutoConnectList.Location = new System.Drawing.Point(300, 345);
            this.ChkAutoConnectList.Name = "ChkAutoConnectList";
            this.ChkAutoConnectList.Size = new System.Drawing.Size(150, 19);
            this.ChkAutoConnectList.TabIndex = 20;
            this.ChkAutoConnectList.Text = "Auto connect and list";
            this.ChkAutoConnectList.UseVisualStyleBackColor = true;
            // 
            // ChkAutomaticSort
            // 
            this.ChkAutomaticSort.AutoSize = true;
            this.ChkAutomaticSort.Location = new System.Drawing.Point(15, 373);
            this.ChkAutomaticSort.Name = "ChkAutomaticSort";
            this.ChkAutomaticSort.Size = new System.Drawing.Size(150, 19);
            this.ChkAutomaticSort.TabIndex = 21;
            this.ChkAutomaticSort.Text = "Automatic sort";
            this.ChkAutomaticSort.UseVisualStyleBackColor = true;
            // 
            // ChkScrollToLast
            // 
            this.ChkScrollToLast.AutoSize = true;
            this.ChkScrollToLast.Location = new System.Drawing.Point(300, 373);
            this.ChkScrollToLast.Name = "ChkScrollToLast";
            this.ChkScrollToLast.Size = new System.Drawing.Size(150, 19);
            this.ChkScrollToLast.TabIndex = 22;
            this.ChkScrollToLast.Text = "Scroll to last entry";
            this.ChkScrollToLast.UseVisualStyleBackColor = true;
            // 
            // ChkVerticalLayout
            // 
            this.ChkVerticalLayout.AutoSize = true;
            this.ChkVerticalLayout.Location = new System.Drawing.Point(15, 401);
            this.ChkVerticalLayout.Name = "ChkVerticalLayout";
            this.ChkVerticalLayout.Size = new System.Drawing.Size(150, 19);
            this.ChkVerticalLayout.TabIndex = 23;
            this.ChkVerticalLayout.Text = "Vertical layout (side by side)";
            this.ChkVerticalLayout.UseVisualStyleBackColor = true;
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(290, 445);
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
            this.BtnOK.Location = new System.Drawing.Point(174, 445);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(575, 479);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
