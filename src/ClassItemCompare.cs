using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace FTP
{
	/// <summary>
	/// Sorts the items of a file ListView by one column. Sizes compare as numbers, dates as dates,
	/// everything else as text; equal values fall back to the name.
	/// </summary>
	public class ClassItemCompare : IComparer
	{
		/// <summary>
		/// Added to a sort order when folders are kept apart from files.
		/// </summary>
		public static int ITEMCOMPARE_SORTORDER_IMAGEINDEX = 100;

		public class ClassSortColumn
		{
			public int Index { get; set; }
			public bool Ascending { get; set; }
			/// <summary>
			/// Folders (FTP_IMAGEINDEX_FOLDER) always come before files.
			/// </summary>
			public bool IncludeImageIndex { get; set; }

			public ClassSortColumn()
			{
				Index = -1;
				Ascending = true;
				IncludeImageIndex = false;
			}
		}

		public ClassSortColumn Column;

		public ClassItemCompare()
		{
			Column = new ClassSortColumn();
		}

		public int Compare(object tObject1, object tObject2)
		{
			ListViewItem tItem1 = (ListViewItem)tObject1;
			ListViewItem tItem2 = (ListViewItem)tObject2;
			bool bFolder1 = (tItem1.ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER);
			bool bFolder2 = (tItem2.ImageIndex == ClassOptions.FTP_IMAGEINDEX_FOLDER);
			int iResult;

			if (Column.IncludeImageIndex && bFolder1 != bFolder2)
			{
				return bFolder1 ? -1 : 1;
			}
			if (Column.Index < 0)
			{
				return 0;
			}

			iResult = CompareColumn(tItem1, tItem2, Column.Index);
			if (iResult == 0 && Column.Index != ClassOptions.FTP_COLUMN_NAME)
			{
				iResult = CompareColumn(tItem1, tItem2, ClassOptions.FTP_COLUMN_NAME);
			}

			return Column.Ascending ? iResult : -iResult;
		}

		private int CompareColumn(ListViewItem tItem1, ListViewItem tItem2, int iColumn)
		{
			string sText1 = (iColumn < tItem1.SubItems.Count) ? tItem1.SubItems[iColumn].Text : "";
			string sText2 = (iColumn < tItem2.SubItems.Count) ? tItem2.SubItems[iColumn].Text : "";

			if (iColumn == ClassOptions.FTP_COLUMN_SIZE)
			{
				double dValue1;
				double dValue2;
				if (!double.TryParse(sText1, NumberStyles.Any, CultureInfo.CurrentCulture, out dValue1))
				{
					dValue1 = -1;
				}
				if (!double.TryParse(sText2, NumberStyles.Any, CultureInfo.CurrentCulture, out dValue2))
				{
					dValue2 = -1;
				}
				return dValue1.CompareTo(dValue2);
			}

			if (iColumn == ClassOptions.FTP_COLUMN_DATE)
			{
				DateTime tDate1;
				DateTime tDate2;
				if (!DateTime.TryParseExact(sText1, ClassOptions.FTP_DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out tDate1))
				{
					tDate1 = DateTime.MinValue;
				}
				if (!DateTime.TryParseExact(sText2, ClassOptions.FTP_DATETIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out tDate2))
				{
					tDate2 = DateTime.MinValue;
				}
				return tDate1.CompareTo(tDate2);
			}

			return String.Compare(sText1, sText2, StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// Sorts by iColumn ascending; a second call for the same column reverses the direction.
		/// </summary>
		public void SortListViewByColumnIndex(ListView tListView, int iColumn)
		{
			if (Column.Index == iColumn)
			{
				Column.Ascending = !Column.Ascending;
			}
			else
			{
				Column.Index = iColumn;
				Column.Ascending = true;
			}
			SortListView(tListView);
		}

		/// <summary>
		/// Column index + 1, plus ITEMCOMPARE_SORTORDER_IMAGEINDEX when folders are kept apart,
		/// negative when descending; 0 means unsorted.
		/// </summary>
		public int ColumnToSortOrder(ClassSortColumn tColumn)
		{
			int iSortOrder;

			if (tColumn.Index < 0)
			{
				return 0;
			}
			iSortOrder = tColumn.Index + 1;
			if (tColumn.IncludeImageIndex)
			{
				iSortOrder += ITEMCOMPARE_SORTORDER_IMAGEINDEX;
			}

			return tColumn.Ascending ? iSortOrder : -iSortOrder;
		}

		/// <summary>
		/// Restores a sort order made by ColumnToSortOrder; 0 leaves the list as it is.
		/// </summary>
		public void SortListViewBySortOrder(ListView tListView, int iSortOrder)
		{
			int iValue = Math.Abs(iSortOrder);

			if (iSortOrder == 0)
			{
				return;
			}
			Column.Ascending = (iSortOrder > 0);
			Column.IncludeImageIndex = (iValue >= ITEMCOMPARE_SORTORDER_IMAGEINDEX);
			Column.Index = (iValue % ITEMCOMPARE_SORTORDER_IMAGEINDEX) - 1;
			SortListView(tListView);
		}

		private void SortListView(ListView tListView)
		{
			if (tListView.ListViewItemSorter != this)
			{
				tListView.ListViewItemSorter = this;
			}
			tListView.Sort();
		}
	}
}
