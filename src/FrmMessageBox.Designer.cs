using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmMessageBox : Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.PictureBox PctIcon;
        private System.Windows.Forms.Label LblMessage;
        private System.Windows.Forms.Button BtnYes;
        private System.Windows.Forms.Button BtnYesToAll;
        private System.Windows.Forms.Button BtnNo;
        private System.Windows.Forms.Button BtnNoToAll;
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
            this.PctIcon = new System.Windows.Forms.PictureBox();
            this.LblMessage = new System.Windows.Forms.Label();
            this.BtnYes = new System.Windows.Forms.Button();
            this.BtnYesToAll = new System.Windows.Forms.Button();
            this.BtnNo = new System.Windows.Forms.Button();
            this.BtnNoToAll = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PctIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.PnlBackground.Controls.Add(this.PctIcon);
            this.PnlBackground.Controls.Add(this.LblMessage);
            this.PnlBackground.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(380, 60);
            this.PnlBackground.TabIndex = 0;
            // 
            // PctIcon
            // 
            this.PctIcon.Location = new System.Drawing.Point(12, 12);
            this.PctIcon.Name = "PctIcon";
            this.PctIcon.Size = new System.Drawing.Size(32, 32);
            this.PctIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PctIcon.TabIndex = 0;
            this.PctIcon.TabStop = false;
            // 
            // LblMessage
            // 
            this.LblMessage.Location = new System.Drawing.Point(56, 12);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(312, 32);
            this.LblMessage.TabIndex = 1;
            // 
            // BtnYes
            // 
            this.BtnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BtnYes.Location = new System.Drawing.Point(12, 68);
            this.BtnYes.Name = "BtnYes";
            this.BtnYes.Size = new System.Drawing.Size(110, 26);
            this.BtnYes.TabIndex = 1;
            this.BtnYes.Text = "Yes";
            this.BtnYes.UseVisualStyleBackColor = true;
            // 
            // BtnYesToAll
            // 
            this.BtnYesToAll.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.BtnYesToAll.Location = new System.Drawing.Point(128, 68);
            this.BtnYesToAll.Name = "BtnYesToAll";
            this.BtnYesToAll.Size = new System.Drawing.Size(110, 26);
            this.BtnYesToAll.TabIndex = 2;
            this.BtnYesToAll.Text = "Yes to all";
            this.BtnYesToAll.UseVisualStyleBackColor = true;
            this.BtnYesToAll.Click += new System.EventHandler(this.BtnToAll_Click);
            // 
            // BtnNo
            // 
            this.BtnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BtnNo.Location = new System.Drawing.Point(244, 68);
            this.BtnNo.Name = "BtnNo";
            this.BtnNo.Size = new System.Drawing.Size(110, 26);
            this.BtnNo.TabIndex = 3;
            this.BtnNo.Text = "No";
            this.BtnNo.UseVisualStyleBackColor = true;
            // 
            // BtnNoToAll
            // 
            this.BtnNoToAll.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BtnNoToAll.Location = new System.Drawing.Point(360, 68);
            this.BtnNoToAll.Name = "BtnNoToAll";
            this.BtnNoToAll.Size = new System.Drawing.Size(110, 26);
            this.BtnNoToAll.TabIndex = 4;
            this.BtnNoToAll.Text = "No to all";
            this.BtnNoToAll.UseVisualStyleBackColor = true;
            this.BtnNoToAll.Click += new System.EventHandler(this.BtnToAll_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(476, 68);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(110, 26);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOK
            // 
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(135, 68);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 6;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(380, 109);
            this.Controls.Add(this.BtnYes);
            this.Controls.Add(this.BtnYesToAll);
            this.Controls.Add(this.BtnNo);
            this.Controls.Add(this.BtnNoToAll);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FTP";
            this.PnlBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PctIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
