using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FTP
{
    partial class FrmPrintPreview
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PnlPreview;
        private System.Windows.Forms.Button BtnPrevious;
        private System.Windows.Forms.Label LblPage;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnPrint;
        private System.Windows.Forms.Button BtnClose;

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
            this.PnlPreview = new System.Windows.Forms.Panel();
            this.BtnPrevious = new System.Windows.Forms.Button();
            this.LblPage = new System.Windows.Forms.Label();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnPrint = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PnlPreview
            // 
            this.PnlPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlPreview.BackColor = System.Drawing.SystemColors.Window;
            this.PnlPreview.Location = new System.Drawing.Point(0, 0);
            this.PnlPreview.Name = "PnlPreview";
            this.PnlPreview.Size = new System.Drawing.Size(640, 776);
            this.PnlPreview.TabIndex = 5;
            this.PnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.PnlPreview_Paint);
            this.PnlPreview.Resize += new System.EventHandler(this.PnlPreview_Resize);
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnPrevious.Location = new System.Drawing.Point(12, 784);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new System.Drawing.Size(130, 26);
            this.BtnPrevious.TabIndex = 0;
            this.BtnPrevious.Text = "< Previous page";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // LblPage
            // 
            this.LblPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblPage.AutoSize = true;
            this.LblPage.Location = new System.Drawing.Point(150, 790);
            this.LblPage.Name = "LblPage";
            this.LblPage.Size = new System.Drawing.Size(70, 15);
            this.LblPage.TabIndex = 1;
            this.LblPage.Text = "Page 1 / 1";
            // 
            // BtnNext
            // 
            this.BtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnNext.Location = new System.Drawing.Point(250, 784);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(130, 26);
            this.BtnNext.TabIndex = 2;
            this.BtnNext.Text = "Next page >";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.Location = new System.Drawing.Point(402, 784);
            this.BtnPrint.Name = "BtnPrint";
            this.BtnPrint.Size = new System.Drawing.Size(110, 26);
            this.BtnPrint.TabIndex = 3;
            this.BtnPrint.Text = "Print";
            this.BtnPrint.UseVisualStyleBackColor = true;
            this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(518, 784);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(110, 26);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // FrmPrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(640, 820);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnPrint);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.LblPage);
            this.Controls.Add(this.BtnPrevious);
            this.Controls.Add(this.PnlPreview);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.MinimizeBox = false;
            this.Name = "FrmPrintPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print preview";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
