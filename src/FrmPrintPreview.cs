/*
 * Shows a list table page by page in a preview panel and prints it with the same drawing code. The
 * constructor counts the pages once, then UpdatePage refreshes the page label and button states
 * and repaints the panel. Both the panel's Paint handler and the PrintDocument's PrintPage handler
 * call DrawPage, which builds a new ClassPrintPreview for the graphics and size it is given. The
 * preview and the printout each keep their own page counter, so printing leaves the shown page
 * unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace FTP
{
    public partial class FrmPrintPreview : Form
    {
        #region Объявление переменных

        public ClassOptions m_tOptions;                     // Настройки сохраняемые в реестре

        public ClassInit m_tLanguage;                       // Класс-интерфейс языка 

        private ClassTable m_tTitleTable;                   // Column widths in percent (row 0)
        private ClassTable m_tDataTable;                    // Row 0 = header row, then the list rows
        private string m_sWhat;                             // Title of every page
        private int m_iPageCount;
        private int m_iCurrentPage;                         // Page shown in the preview
        private int m_iPrintPage;                           // Page being printed
        private PrintDocument m_tPrintDocument;             // Prints the pages with the preview's drawing

        #endregion

        #region Методы

        #region Конструктор(ы) / Деструктор

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public FrmPrintPreview(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassTable tTitleTable, ClassTable tDataTable, string sWhat)
        {
            this.InitializeComponent();

            this.Font = tFont;

            this.m_tLanguage = tLanguage;

            this.m_tOptions = tOptions;
            // Runs after InitializeComponent so the panels it colours already exist.
            this.m_tOptions.m_tFormColors.AssignColorsToForm(this);

            this.m_tTitleTable = tTitleTable;
            this.m_tDataTable = tDataTable;
            this.m_sWhat = sWhat;
            // The count is taken here only, with no graphics and zero size; navigation and
            // printing both rely on it.
            this.m_iPageCount = new ClassPrintPreview(this.Font, null, 0, 0, this.m_tDataTable, this.m_tTitleTable).GetPageCount();
            this.m_iCurrentPage = 1;

            this.m_tPrintDocument = new PrintDocument();
            this.m_tPrintDocument.DocumentName = sWhat;
            this.m_tPrintDocument.PrintPage += new PrintPageEventHandler(this.PrintDocument_PrintPage);

            this.SetLanguage();
            // On page 1 the Previous button starts disabled, and with a single page Next does too.
            this.UpdatePage();
        }
        #endregion

        #region Private function(s)

        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            // Keeps m_iCurrentPage within 1..m_iPageCount, the same range UpdatePage uses to
            // enable the buttons.
            if (this.m_iCurrentPage > 1)
            {
                this.m_iCurrentPage--;
                this.UpdatePage();
            }
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (this.m_iCurrentPage < this.m_iPageCount)
            {
                this.m_iCurrentPage++;
                this.UpdatePage();
            }
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            // PrintPage increments m_iPrintPage. Without this reset, a second print would start at
            // m_iPageCount + 1 and output only that empty page.
            this.m_iPrintPage = 1;
            this.m_tPrintDocument.Print();
        }

        private void PnlPreview_Resize(object sender, EventArgs e)
        {
            // The sheet's size follows the panel height, so the whole panel must be repainted on
            // resize.
            this.PnlPreview.Invalidate();
        }

        /// <summary>
        /// Draws the current page as a framed sheet in the size ratio of a printed page.
        /// </summary>
        private void PnlPreview_Paint(object sender, PaintEventArgs e)
        {
            int iGap = this.m_tOptions.CalcDPIValue(10);
            // If CalcDPIValue(10) gives 10, a panel 600 pixels high gets a sheet 580 high, and its
            // width is 580 × CPPRPV_FACTOR_DEF.
            int iHeight = this.PnlPreview.ClientSize.Height - 2 * iGap;
            int iWidth = (int)(iHeight * ClassPrintPreview.CPPRPV_FACTOR_DEF);

            if (iHeight <= 0)
                return;
            // Centres the sheet horizontally and leaves iGap above it; DrawPage then draws from
            // (0, 0) of the sheet.
            e.Graphics.TranslateTransform((this.PnlPreview.ClientSize.Width - iWidth) / 2, iGap);
            e.Graphics.FillRectangle(Brushes.White, 0, 0, iWidth, iHeight);
            // The -1 keeps the right and bottom frame lines inside the filled area.
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, iWidth - 1, iHeight - 1);
            this.DrawPage(e.Graphics, iWidth, iHeight, this.m_iCurrentPage);
        }

        /// <summary>
        /// Prints one page in points (PageBounds is in 1/100 inch): under Mono a printer's text
        /// meets its lines only in this unit.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Point;
            // A PageBounds width of 850 (8.5 inches) gives 850 * 72 / 100 = 612 points.
            // Multiplying before dividing keeps the integer result exact.
            this.DrawPage(e.Graphics, e.PageBounds.Width * 72 / 100, e.PageBounds.Height * 72 / 100, this.m_iPrintPage);
            this.m_iPrintPage++;
            // With 3 pages, printing page 3 sets m_iPrintPage to 4, which ends the job.
            e.HasMorePages = (this.m_iPrintPage <= this.m_iPageCount);
        }
        #endregion

        #region Internal function(s)

        /// <summary>
        /// Draws one page: title, page number, header row and the page's rows. Each page holds
        /// CPPRV_LINECOUNT rows below the header row, so page 1 starts at row 1.
        /// </summary>
        private void DrawPage(Graphics tGraphic, int iWidth, int iHeight, int iPage)
        {
            // A new ClassPrintPreview is bound to each call's graphics and size, so the preview
            // and the printer share no drawing state.
            ClassPrintPreview tPage = new ClassPrintPreview(this.Font, ref tGraphic, iWidth, iHeight, this.m_tDataTable, this.m_tTitleTable);
            tPage.SetOptions(this.m_sWhat, true, ClassPrintPreview.CPPRV_DRAWLINES_DEF, ClassPrintPreview.CPPRV_DRAWBORDER_DEF);
            tPage.SetCurrentPage(iPage);
            tPage.DrawHeader();
            // With, say, 50 rows per page, page 3 starts at row 101 of m_tDataTable. Row 0 is the
            // header row, drawn by DrawHeader.
            tPage.DrawTable((iPage - 1) * ClassPrintPreview.CPPRV_LINECOUNT + 1);
        }

        private void UpdatePage()
        {
            // Gives for example "Page 2 / 5", with "Page" taken from the language file.
            this.LblPage.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.LblPage", "Page") + " " + this.m_iCurrentPage.ToString() + " / " + this.m_iPageCount.ToString();
            this.BtnPrevious.Enabled = (this.m_iCurrentPage > 1);
            this.BtnNext.Enabled = (this.m_iCurrentPage < this.m_iPageCount);
            this.PnlPreview.Invalidate();
        }

        private void SetLanguage()
        {
            this.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.Caption", "Print preview");
            this.BtnPrevious.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.BtnPrevious", "< Previous page");
            this.BtnNext.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.BtnNext", "Next page >");
            this.BtnPrint.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.BtnPrint", "Print");
            this.BtnClose.Text = this.m_tLanguage.EntryGetString("FrmPrintPreview.BtnClose", "Close");
        }
        #endregion

        #endregion
    }
}
