using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmProperties : Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlBackground;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.TextBox EdtName;
        private System.Windows.Forms.Label LblFolder;
        private System.Windows.Forms.TextBox EdtFolder;
        private System.Windows.Forms.Label LblSize;
        private System.Windows.Forms.TextBox EdtSize;
        private System.Windows.Forms.Label LblDate;
        private System.Windows.Forms.TextBox EdtDate;
        private System.Windows.Forms.Panel PnlLocal;
        private System.Windows.Forms.Label LblCreated;
        private System.Windows.Forms.TextBox EdtCreated;
        private System.Windows.Forms.Label LblAccessed;
        private System.Windows.Forms.TextBox EdtAccessed;
        private System.Windows.Forms.Label LblAttributes;
        private System.Windows.Forms.TextBox EdtAttributes;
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
            this.PnlLocal = new System.Windows.Forms.Panel();
            this.LblName = new System.Windows.Forms.Label();
            this.EdtName = new System.Windows.Forms.TextBox();
            this.LblFolder = new System.Windows.Forms.Label();
            this.EdtFolder = new System.Windows.Forms.TextBox();
            this.LblSize = new System.Windows.Forms.Label();
            this.EdtSize = new System.Windows.Forms.TextBox();
            this.LblDate = new System.Windows.Forms.Label();
            this.EdtDate = new System.Windows.Forms.TextBox();
            this.LblCreated = new System.Windows.Forms.Label();
            this.EdtCreated = new System.Windows.Forms.TextBox();
            this.LblAccessed = new System.Windows.Forms.Label();
            this.EdtAccessed = new System.Windows.Forms.TextBox();
            this.LblAttributes = new System.Windows.Forms.Label();
            this.EdtAttributes = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.PnlBackground.SuspendLayout();
            this.PnlLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlBackground
            // 
            this.PnlBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlBackground.BackColor = System.Drawing.SystemColors.Window;
            this.PnlBackground.Controls.Add(this.LblName);
            this.PnlBackground.Controls.Add(this.EdtName);
            this.PnlBackground.Controls.Add(this.LblFolder);
            this.PnlBackground.Controls.Add(this.EdtFolder);
            this.PnlBackground.Controls.Add(this.LblSize);
            this.PnlBackground.Controls.Add(this.EdtSize);
            this.PnlBackground.Controls.Add(this.LblDate);
            this.PnlBackground.Controls.Add(this.EdtDate);
            this.PnlBackground.Controls.Add(this.PnlLocal);
            this.PnlBackground.Location = new System.Drawing.Point(0, 0);
            this.PnlBackground.Name = "PnlBackground";
            this.PnlBackground.Size = new System.Drawing.Size(472, 236);
            this.PnlBackground.TabIndex = 0;
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Location = new System.Drawing.Point(12, 15);
            this.LblName.Name = "LblName";
            this.LblName.Size = new System.Drawing.Size(40, 15);
            this.LblName.TabIndex = 0;
            this.LblName.Text = "Name";
            // 
            // EdtName
            // 
            this.EdtName.Location = new System.Drawing.Point(130, 12);
            this.EdtName.Name = "EdtName";
            this.EdtName.ReadOnly = true;
            this.EdtName.Size = new System.Drawing.Size(330, 21);
            this.EdtName.TabIndex = 1;
            // 
            // LblFolder
            // 
            this.LblFolder.AutoSize = true;
            this.LblFolder.Location = new System.Drawing.Point(12, 47);
            this.LblFolder.Name = "LblFolder";
            this.LblFolder.Size = new System.Drawing.Size(40, 15);
            this.LblFolder.TabIndex = 2;
            this.LblFolder.Text = "Folder";
            // 
            // EdtFolder
            // 
            this.EdtFolder.Location = new System.Drawing.Point(130, 44);
            this.EdtFolder.Name = "EdtFolder";
            this.EdtFolder.ReadOnly = true;
            this.EdtFolder.Size = new System.Drawing.Size(330, 21);
            this.EdtFolder.TabIndex = 3;
            // 
            // LblSize
            // 
            this.LblSize.AutoSize = true;
            this.LblSize.Location = new System.Drawing.Point(12, 79);
            this.LblSize.Name = "LblSize";
            this.LblSize.Size = new System.Drawing.Size(40, 15);
            this.LblSize.TabIndex = 4;
            this.LblSize.Text = "Size";
            // 
            // EdtSize
            // 
            this.EdtSize.Location = new System.Drawing.Point(130, 76);
            this.EdtSize.Name = "EdtSize";
            this.EdtSize.ReadOnly = true;
            this.EdtSize.Size = new System.Drawing.Size(330, 21);
            this.EdtSize.TabIndex = 5;
            // 
            // LblDate
            // 
            this.LblDate.AutoSize = true;
            this.LblDate.Location = new System.Drawing.Point(12, 111);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(40, 15);
            this.LblDate.TabIndex = 6;
            this.LblDate.Text = "Date";
            // 
            // EdtDate
            // 
            this.EdtDate.Location = new System.Drawing.Point(130, 108);
            this.EdtDate.Name = "EdtDate";
            this.EdtDate.ReadOnly = true;
            this.EdtDate.Size = new System.Drawing.Size(330, 21);
            this.EdtDate.TabIndex = 7;
            // 
            // PnlLocal
            // 
            this.PnlLocal.Controls.Add(this.LblCreated);
            this.PnlLocal.Controls.Add(this.EdtCreated);
            this.PnlLocal.Controls.Add(this.LblAccessed);
            this.PnlLocal.Controls.Add(this.EdtAccessed);
            this.PnlLocal.Controls.Add(this.LblAttributes);
            this.PnlLocal.Controls.Add(this.EdtAttributes);
            this.PnlLocal.Location = new System.Drawing.Point(0, 140);
            this.PnlLocal.Name = "PnlLocal";
            this.PnlLocal.Size = new System.Drawing.Size(472, 96);
            this.PnlLocal.TabIndex = 8;
            // 
            // LblCreated
            // 
            this.LblCreated.AutoSize = true;
            this.LblCreated.Location = new System.Drawing.Point(12, 3);
            this.LblCreated.Name = "LblCreated";
            this.LblCreated.Size = new System.Drawing.Size(40, 15);
            this.LblCreated.TabIndex = 0;
            this.LblCreated.Text = "Created";
            // 
            // EdtCreated
            // 
            this.EdtCreated.Location = new System.Drawing.Point(130, 0);
            this.EdtCreated.Name = "EdtCreated";
            this.EdtCreated.ReadOnly = true;
            this.EdtCreated.Size = new System.Drawing.Size(330, 21);
            this.EdtCreated.TabIndex = 1;
            // 
            // LblAccessed
            // 
            this.LblAccessed.AutoSize = true;
            this.LblAccessed.Location = new System.Drawing.Point(12, 35);
            this.LblAccessed.Name = "LblAccessed";
            this.LblAccessed.Size = new System.Drawing.Size(40, 15);
            this.LblAccessed.TabIndex = 2;
            this.LblAccessed.Text = "Last access";
            // 
            // EdtAccessed
            // 
            this.EdtAccessed.Location = new System.Drawing.Point(130, 32);
            this.EdtAccessed.Name = "EdtAccessed";
            this.EdtAccessed.ReadOnly = true;
            this.EdtAccessed.Size = new System.Drawing.Size(330, 21);
            this.EdtAccessed.TabIndex = 3;
            // 
            // LblAttributes
            // 
            this.LblAttributes.AutoSize = true;
            this.LblAttributes.Location = new System.Drawing.Point(12, 67);
            this.LblAttributes.Name = "LblAttributes";
            this.LblAttributes.Size = new System.Drawing.Size(40, 15);
            this.LblAttributes.TabIndex = 4;
            this.LblAttributes.Text = "Attributes";
            // 
            // EdtAttributes
            // 
            this.EdtAttributes.Location = new System.Drawing.Point(130, 64);
            this.EdtAttributes.Name = "EdtAttributes";
            this.EdtAttributes.ReadOnly = true;
            this.EdtAttributes.Size = new System.Drawing.Size(330, 21);
            this.EdtAttributes.TabIndex = 5;
            // 
            // BtnOK
            // 
            this.BtnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnOK.Location = new System.Drawing.Point(181, 244);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(110, 26);
            this.BtnOK.TabIndex = 1;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            // 
            // FrmProperties
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnOK;
            this.ClientSize = new System.Drawing.Size(472, 278);
            this.Controls.Add(this.BtnOK);
            this.Controls.Add(this.PnlBackground);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProperties";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.PnlBackground.ResumeLayout(false);
            this.PnlBackground.PerformLayout();
            this.PnlLocal.ResumeLayout(false);
            this.PnlLocal.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
