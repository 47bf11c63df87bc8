/*
 * Renders one page of a ClassTable as a printed grid on a Graphics surface. DrawHeader draws the
 * centred title, a rule and optionally "(page / pages)". DrawTable draws the table's row 0 as a
 * heading followed by up to 40 data rows from a given start row, then the grid. It returns the
 * next undrawn row, which the caller passes in for the next page; SetCurrentPage only sets the
 * number shown in the header. Margins and font sizes are fractions of the surface width and
 * height, and column widths come from row 0 of the sizes table as percentages of the grid width.
 */
using System;
using System.Data;
using System.Drawing;

namespace FTP
{
	class ClassPrintPreview
	{
		/// <summary>
		/// Data rows per page. DrawTable uses this many slots plus one for the heading, and both
		/// draw methods derive the side margin as width / (CPPRV_LINECOUNT - 20), so a value of 20
		/// would divide by zero.
		/// </summary>
		public static int CPPRV_LINECOUNT = 40;
		/// <summary>
		/// A static initializer runs once, so this default title is the time the class was first
		/// used, not when each preview is created.
		/// </summary>
		public static String CPPRV_TITLE_DEF = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		public static bool CPPRV_ADDPAGENUMBERS_DEF = false;
		public static bool CPPRV_DRAWBORDER_DEF = true;
		public static bool CPPRV_DRAWLINES_DEF = true;
		public static double CPPRPV_FACTOR_DEF = 0.707442;

		/// <summary>
		/// Font sizes are fractions of the surface height in pixels. For an 1100 px high page, the
		/// title is 18.7 px, page numbers 17.16 px and cell text 12.21 px.
		/// </summary>
		public static float CPPRV_HEADER_FONT_PERC = 0.017f;
		public static float CPPRV_HEADERPAGES_FONT_PERC = 0.0156f;
		public static float CPPRV_CONTENT_FONT_PERC = 0.0111f;

		public static int CPPRV_DEF_DPI = 96;

		private Graphics m_tGraphic;
		private ClassTable m_tDataTable;
		private ClassTable m_tSizesTable;
		private int m_iGraphicWidth;
		private int m_iGraphicHeight;
		private String m_sTitle;
		private bool m_bAddPageNumbers;
		private bool m_bDrawBorder;
		private bool m_bDrawLines;
		private Font m_tFont;
		private int m_iCurrentPageIndex;
		private int m_iDPIValue;

		public ClassPrintPreview(Font tFont, ref Graphics tGraphic, int iWidth, int iHeight, ClassTable tDataTable, ClassTable tSizesTable)
		{
			m_tFont = tFont;
			m_tGraphic = tGraphic;
			m_iGraphicWidth = iWidth;
			m_iGraphicHeight = iHeight;
			m_tDataTable = tDataTable;
			m_tSizesTable = tSizesTable;
			m_sTitle = CPPRV_TITLE_DEF;
			m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
			m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
			m_bDrawLines = CPPRV_DRAWLINES_DEF;
			m_iCurrentPageIndex = 1;
			m_iDPIValue = CPPRV_DEF_DPI;
		}

		/// <summary>
		/// Unlike the other constructor, this one leaves m_iDPIValue at 0, which CalcDPIValue
		/// treats as no scaling until SetDPIValue is called.
		/// </summary>
		public ClassPrintPreview(Font tFont, Graphics tGraphic, int iWidth, int iHeight, ClassTable tTable, ClassTable tSizesTable)
		{
			m_tFont = tFont;
			m_tGraphic = tGraphic;
			m_iGraphicWidth = iWidth;
			m_iGraphicHeight = iHeight;
			m_tDataTable = tTable;
			m_tSizesTable = tSizesTable;
			m_sTitle = CPPRV_TITLE_DEF;
			m_bAddPageNumbers = CPPRV_ADDPAGENUMBERS_DEF;
			m_bDrawBorder = CPPRV_DRAWBORDER_DEF;
			m_bDrawLines = CPPRV_DRAWLINES_DEF;
			m_iCurrentPageIndex = 1;
		}

		public void SetOptions(String sTitle, bool bAddPageNumbers, bool bDrawLines, bool bDrawBorder)
		{
			m_sTitle = sTitle;
			m_bAddPageNumbers = bAddPageNumbers;
			m_bDrawLines = bDrawLines;
			m_bDrawBorder = bDrawBorder;
		}

		public void SetDPIValue(int iDPIValue)
		{
			m_iDPIValue = iDPIValue;
			// Zero or negative input falls back to 96.
			if (m_iDPIValue <= 0)
			{
				m_iDPIValue = CPPRV_DEF_DPI;
			}
		}
		public int CalcDPIValue(int iOriginValue)
		{
            int iResult;
            // Scales only upward: at 144 DPI a value of 10 becomes 10 * 144 / 96 = 15, while at 96
            // or less it is returned unchanged. Integer division truncates, so 7 at 120 DPI gives
            // 840 / 96 = 8.
            if (m_iDPIValue > CPPRV_DEF_DPI)
            {
                iResult = (iOriginValue * m_iDPIValue) / CPPRV_DEF_DPI;
            }
            else
            {
                iResult = iOriginValue;
            }
            return iResult;
		}

		public int GetPageCount()
		{
			int itHelp = 0;
			int itPageCount = 1;

			// Counts pages of 40 data rows each, with at least one page even for an empty table.
			// Row 0 is the header drawn on every page. Example: 81 data rows gives 3 pages.
			while ((m_tDataTable.GetRows() - 1) > (itHelp + CPPRV_LINECOUNT))
			{
				itHelp += CPPRV_LINECOUNT;
				itPageCount++;
			}

			return itPageCount;
		}

		public int GetCurrentPage()
		{
			return m_iCurrentPageIndex;
		}

		public void SetCurrentPage(int iPage)
		{
			// An out-of-range page is not clamped but reset to 1, so asking for page 5 of 3 shows
			// page 1.
			if ((iPage < 1) ||
				(iPage > GetPageCount()))
			{
				m_iCurrentPageIndex = 1;
			}
			else
			{
				m_iCurrentPageIndex = iPage;
			}
		}


		public void DrawHeader()
		{
            int iStringWidth = 0;
            int iBorderWidth = 17;
			String sString;
			Point pStart;
			Point pEnd;
			Font tFont;
			Brush tHeadlineBrush;
			Pen tLinePen;
            // With CPPRV_LINECOUNT at 40 this is width / 20; an 850 px wide page gets a 42 px
            // margin.
            Int32 itBorderGap = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);
			float fFactorGraphicHeight = m_iGraphicHeight * CPPRV_HEADER_FONT_PERC;
			tFont = new Font(m_tFont.Name, fFactorGraphicHeight, m_tFont.Style, GraphicsUnit.Pixel);
			tHeadlineBrush = new SolidBrush(Color.Black);
			tLinePen = new Pen(tHeadlineBrush);
			sString = m_sTitle;
			SizeF tSizeF = m_tGraphic.MeasureString(sString, tFont);
            iStringWidth = (int)tSizeF.Width;

			// The title is centred horizontally, with its box ending at height / 17; the rule is
			// drawn one margin below that line.
			m_tGraphic.DrawString(sString, tFont, tHeadlineBrush, (m_iGraphicWidth-iStringWidth) / 2, m_iGraphicHeight / iBorderWidth - tFont.Height);

			pStart = new Point(itBorderGap, (m_iGraphicHeight / iBorderWidth) + itBorderGap);
			pEnd = new Point(m_iGraphicWidth - itBorderGap, (m_iGraphicHeight / iBorderWidth) + itBorderGap);
            m_tGraphic.DrawLine(tLinePen, pStart, pEnd);

            if (m_bAddPageNumbers)
            {
				// The title font is disposed before being replaced, since only the last one
				// reaches the Dispose calls at the end.
				tFont.Dispose();
				tFont = new Font(m_tFont.Name, m_iGraphicHeight * CPPRV_HEADERPAGES_FONT_PERC, m_tFont.Style, GraphicsUnit.Pixel);
                sString = "(" + m_iCurrentPageIndex.ToString() + " / " + this.GetPageCount().ToString() +")";
                tSizeF = m_tGraphic.MeasureString(sString, tFont);
                iStringWidth = (int)tSizeF.Width;

                // The page number is right-aligned to the margin and raised 2 * (height / 45)
                // above the title line.
                m_tGraphic.DrawString(sString, tFont, tHeadlineBrush, m_iGraphicWidth - itBorderGap - iStringWidth, (m_iGraphicHeight / iBorderWidth)-((m_iGraphicHeight/45)*2));

            }
			tFont.Dispose();
			tHeadlineBrush.Dispose();
			tLinePen.Dispose();
		}

		public int DrawTable(int iStartRow)
		{
            int itBorderWidth = 12;
            Int32 itBorderGap = m_iGraphicWidth / (CPPRV_LINECOUNT - 20);
            int itStartXPos;
            int itStartYPos;
            int itColumnWidth;
            int itIndex = 0;
            int itCountHelp = 0;
			bool flgFillEmptyBackground = false;
			float fFactorGraphicHeight;
            String sString;
            int itLineHeight;
            Point pStart;
            Point pEnd;
            Rectangle rRectangle;
			Font tFont;
			Brush tFntBrush;
			Pen tLinePen;
			StringFormat tFormat = new StringFormat();
			tFormat.Trimming = StringTrimming.EllipsisCharacter;

			// The space below the top offset (height / 12) and two margins is split into 41 slots.
			// For an 850 x 1100 page: margin 42, offset 91, (1100 - 91 - 84) / 41 = 22 px, so the
			// grid spans 902 px from y = 133.
			itLineHeight = m_iGraphicHeight - ((m_iGraphicHeight / itBorderWidth) + (2 * itBorderGap));
			itLineHeight /= (CPPRV_LINECOUNT + 1);
			rRectangle = new Rectangle(itBorderGap, (m_iGraphicHeight / itBorderWidth) + itBorderGap, m_iGraphicWidth - 2 * itBorderGap, itLineHeight * (CPPRV_LINECOUNT + 1));

			fFactorGraphicHeight = m_iGraphicHeight * CPPRV_CONTENT_FONT_PERC;
			tFont = new Font(m_tFont.Name, fFactorGraphicHeight, m_tFont.Style, GraphicsUnit.Pixel);
			tFntBrush = new SolidBrush(Color.Black);

			tLinePen = new Pen(Color.Black);
            itCountHelp = 0;
            for (itCountHelp = 0; itCountHelp <= CPPRV_LINECOUNT; itCountHelp++)
            {
                itStartXPos = itBorderGap;
                itStartYPos = rRectangle.Top + (itCountHelp * itLineHeight) + 1;
                for (int iCol = 0; iCol < m_tDataTable.GetColumns(); iCol++)
                {
                    ++itStartXPos;
                    sString = m_tDataTable.GetValue(iCol, itIndex);
                    // Row 0 of the sizes table holds each column's width as a percentage; 25 on a
                    // 766 px wide grid gives 191 px. Text that does not fit its cell is cut with
                    // an ellipsis.
                    itColumnWidth = (int)((m_tSizesTable.GetValueAsDouble(iCol, 0) * rRectangle.Width) / 100.0);

                    m_tGraphic.DrawString(sString, tFont, tFntBrush, (RectangleF)new Rectangle(itStartXPos, itStartYPos, itColumnWidth, (int)Math.Ceiling(fFactorGraphicHeight*1.3)), tFormat);
					itStartXPos += itColumnWidth;
                }

                // Slot 0 always shows table row 0; the index then jumps to iStartRow and advances
                // by one per slot. iStartRow must be at least 1, since 0 would keep the index at 0
                // and repeat row 0 on every line.
                if (itIndex == 0)
                {
                    itIndex = iStartRow;
                }
                else
                {
                    ++itIndex;
                }

                // Once the rows run out, the loop stops with itCountHelp on the last used slot.
                // With 81 data rows (GetRows 82), start 1 returns 41, start 41 returns 81, and
                // start 81 draws row 81 in slot 1 and returns 82.
                if (itIndex >= m_tDataTable.GetRows())
                {
                    flgFillEmptyBackground = true;
                    break;
                }
                if (flgFillEmptyBackground)
                {
                    break;
                }
            }
            itStartXPos = itBorderGap;
            // The outer vertical lines follow m_bDrawBorder and the inner ones m_bDrawLines. The
            // last line is placed at the grid's right edge rather than at the summed column
            // widths.
            for (int iCol = 0; iCol <= m_tDataTable.GetColumns(); iCol++)
            {
                if (iCol == m_tDataTable.GetColumns())
                {
                    itStartXPos = rRectangle.Right;
                }

                itStartYPos = rRectangle.Top;
				pStart = new Point(itStartXPos, itStartYPos);
                itStartYPos = rRectangle.Bottom;
                pEnd = new Point(itStartXPos, itStartYPos);

                if ((iCol == 0) ||
                    (iCol == m_tDataTable.GetColumns()))
                {
                    if (m_bDrawBorder)
                    {
                        m_tGraphic.DrawLine(tLinePen, pStart, pEnd);
                    }
                }
                else
                {
                    if (m_bDrawLines)
                    {
                        m_tGraphic.DrawLine(tLinePen, pStart, pEnd);
                    }
                }

                itColumnWidth = (int)((m_tSizesTable.GetValueAsDouble(iCol, 0) * rRectangle.Width) / 100.0);
                itStartXPos += itColumnWidth;
            }

            for (int iRow = 0; iRow <= CPPRV_LINECOUNT + 1; iRow++)
            {
                itStartXPos = itBorderGap;
                itStartYPos = rRectangle.Top + (iRow * itLineHeight);

                pStart = new Point(itStartXPos, itStartYPos);
                itStartXPos = m_iGraphicWidth - itBorderGap;
                pEnd = new Point(itStartXPos, itStartYPos);

                // The top line, the bottom line and the line under the last data row count as
                // border. On the page starting at row 81 with GetRows 82, iRow 2 gives 2 + 81 = 83
                // = 82 + 1, the line below slot 1.
                if ((iRow == 0) ||
                    (iRow == (CPPRV_LINECOUNT + 1)) ||
                    (iRow + iStartRow == m_tDataTable.GetRows() + 1))
                {
                    if (m_bDrawBorder)
                    {
                        m_tGraphic.DrawLine(tLinePen, pStart, pEnd);
                    }
                }
                else
                {
                    if (m_bDrawLines)
                    {
                        m_tGraphic.DrawLine(tLinePen, pStart, pEnd);
                    }
                }
            }
			//Was übrig bleibt auf der Zeile löschen
			if (flgFillEmptyBackground)
			{
				// Whites out everything from one pixel beneath the line under the last row to past
				// the bottom border, and one pixel beyond each side. This removes the unused slots
				// and their grid lines while the line under the last row stays.
				rRectangle = new Rectangle(itBorderGap - 1, (m_iGraphicHeight / itBorderWidth) + itBorderGap + ((itCountHelp + 1) * itLineHeight) + 1, m_iGraphicWidth - 2 * itBorderGap + 2, itLineHeight * (CPPRV_LINECOUNT - itCountHelp) + 2);
				m_tGraphic.FillRectangle(Brushes.White, rRectangle);
			}
			// Only the objects created here are disposed; the Graphics and the base font stay with
			// the caller.
			tFormat.Dispose();
			tFont.Dispose();
			tFntBrush.Dispose();
			tLinePen.Dispose();
			// The returned index is the start row for the next page, or GetRows() once the table
			// is finished.
			return itIndex;
		}
	} // public class ClassPrintPreview
} // namespace FTP
