using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace FTP
{
	/// <summary>
	/// A table of string cells addressed (column, row). SaveToFile2 writes one line per row with the
	/// cells separated by a tab; backslash, tab, CR and LF inside a cell are escaped, so every cell
	/// comes back unchanged, empty cells included.
	/// </summary>
	public class ClassTable
	{
		public enum TAB_SEARCHMODE
		{
			TAB_SEARCHMODE_NOCASE
		}

		public static char TAB_SEPARATOR = '\t';

		private string m_sCharset;

		private int m_iColumns;
		private List<string[]> m_tlRows;

		public ClassTable(string sCharset)
		{
			m_sCharset = sCharset;
			InitTable(0, 0);
		}

		public void InitTable(int iColumns, int iRows)
		{
			m_iColumns = iColumns;
			m_tlRows = new List<string[]>();
			AddRows(iRows);
		}

		public int GetColumns()
		{
			return m_iColumns;
		}

		public int GetRows()
		{
			return m_tlRows.Count;
		}

		public void AddRows(int iRows)
		{
			for (int iRow = 0; iRow < iRows; iRow++)
			{
				string[] saRow = new string[m_iColumns];
				for (int iColumn = 0; iColumn < m_iColumns; iColumn++)
				{
					saRow[iColumn] = "";
				}
				m_tlRows.Add(saRow);
			}
		}

		public bool SetValue(int iColumn, int iRow, string sValue)
		{
			if (iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tlRows.Count)
			{
				return false;
			}

			m_tlRows[iRow][iColumn] = sValue;
			return true;
		}

		public bool SetValue(int iColumn, int iRow, int iValue)
		{
			return SetValue(iColumn, iRow, iValue.ToString(CultureInfo.InvariantCulture));
		}

		public bool SetValue(int iColumn, int iRow, bool bValue)
		{
			return SetValue(iColumn, iRow, bValue.ToString());
		}

		public string GetValue(int iColumn, int iRow)
		{
			if (iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tlRows.Count)
			{
				return "";
			}

			return m_tlRows[iRow][iColumn];
		}

		public int GetValueAsInt(int iColumn, int iRow)
		{
			int iValue;

			int.TryParse(GetValue(iColumn, iRow), NumberStyles.Integer, CultureInfo.InvariantCulture, out iValue);
			return iValue;
		}

		public bool GetValueAsBoolean(int iColumn, int iRow)
		{
			bool bValue;

			bool.TryParse(GetValue(iColumn, iRow), out bValue);
			return bValue;
		}

		/// <summary>
		/// Reads the cell with the invariant culture ("12.5"); 0 when it is no number.
		/// </summary>
		public double GetValueAsDouble(int iColumn, int iRow)
		{
			double dValue;

			double.TryParse(GetValue(iColumn, iRow), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
			return dValue;
		}

		/// <summary>
		/// Returns the first row whose cell equals sValue, or -1. TAB_SEARCHMODE_NOCASE ignores case.
		/// </summary>
		public int FindValueInColumn(int iColumn, string sValue, TAB_SEARCHMODE tMode)
		{
			for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
			{
				if (string.Equals(GetValue(iColumn, iRow), sValue, StringComparison.OrdinalIgnoreCase))
				{
					return iRow;
				}
			}

			return -1;
		}

		/// <summary>
		/// Sorts the rows by one column. The comparison is ordinal, so a path always sorts after the
		/// paths that are its prefix: descending order puts "/pub/a/b/" before "/pub/a/".
		/// </summary>
		public void TableSort(int iColumn, bool bAscending, bool bNumeric, bool bCaseSensitive)
		{
			Comparison<string[]> tCompare;

			if (bNumeric)
			{
				tCompare = (saRow1, saRow2) => ToDouble(saRow1[iColumn]).CompareTo(ToDouble(saRow2[iColumn]));
			}
			else
			{
				StringComparison tComparison = bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
				tCompare = (saRow1, saRow2) => string.Compare(saRow1[iColumn], saRow2[iColumn], tComparison);
			}

			if (bAscending)
			{
				m_tlRows.Sort(tCompare);
			}
			else
			{
				m_tlRows.Sort((saRow1, saRow2) => tCompare(saRow2, saRow1));
			}
		}

		/// <summary>
		/// Writes the table in its charset. With bAppend the rows are added to the end of the file.
		/// </summary>
		public bool SaveToFile2(string sFileName, bool bAppend)
		{
			try
			{
				using (StreamWriter tWriter = new StreamWriter(sFileName, bAppend, Encoding.GetEncoding(m_sCharset)))
				{
					foreach (string[] saRow in m_tlRows)
					{
						string[] saCells = new string[m_iColumns];
						for (int iColumn = 0; iColumn < m_iColumns; iColumn++)
						{
							saCells[iColumn] = EscapeValue(saRow[iColumn]);
						}
						tWriter.WriteLine(string.Join(TAB_SEPARATOR.ToString(), saCells));
					}
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads a file written by SaveToFile2. Without bAppend the table is replaced by the file's
		/// rows, with it the rows are added below the present ones. Missing cells stay empty.
		/// </summary>
		public bool LoadFromFile2(string sFileName, bool bAppend)
		{
			string[] saLines;
			List<string[]> tlRows = new List<string[]>();
			int iColumns = bAppend ? m_iColumns : 0;

			try
			{
				saLines = File.ReadAllLines(sFileName, Encoding.GetEncoding(m_sCharset));
			}
			catch (Exception)
			{
				return false;
			}

			foreach (string sLine in saLines)
			{
				string[] saCells = SplitLine(sLine);
				iColumns = Math.Max(iColumns, saCells.Length);
				tlRows.Add(saCells);
			}

			if (!bAppend)
			{
				m_tlRows.Clear();
			}
			m_tlRows.AddRange(tlRows);

			// Every row gets the width of the widest one
			m_iColumns = iColumns;
			for (int iRow = 0; iRow < m_tlRows.Count; iRow++)
			{
				int iOldColumns = m_tlRows[iRow].Length;
				if (iOldColumns < m_iColumns)
				{
					string[] saRow = m_tlRows[iRow];
					Array.Resize(ref saRow, m_iColumns);
					for (int iColumn = iOldColumns; iColumn < m_iColumns; iColumn++)
					{
						saRow[iColumn] = "";
					}
					m_tlRows[iRow] = saRow;
				}
			}

			return true;
		}

		private static double ToDouble(string sValue)
		{
			double dValue;

			double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
			return dValue;
		}

		private static string EscapeValue(string sValue)
		{
			StringBuilder tBuilder = new StringBuilder();

			foreach (char cChar in sValue)
			{
				switch (cChar)
				{
					case '\\': tBuilder.Append("\\\\"); break;
					case '\t': tBuilder.Append("\\t"); break;
					case '\r': tBuilder.Append("\\r"); break;
					case '\n': tBuilder.Append("\\n"); break;
					default: tBuilder.Append(cChar); break;
				}
			}

			return tBuilder.ToString();
		}

		private static string[] SplitLine(string sLine)
		{
			List<string> slCells = new List<string>();
			StringBuilder tBuilder = new StringBuilder();

			for (int iPos = 0; iPos < sLine.Length; iPos++)
			{
				char cChar = sLine[iPos];
				if (cChar == TAB_SEPARATOR)
				{
					slCells.Add(tBuilder.ToString());
					tBuilder.Clear();
				}
				else if (cChar == '\\' && iPos + 1 < sLine.Length)
				{
					iPos++;
					switch (sLine[iPos])
					{
						case 't': tBuilder.Append('\t'); break;
						case 'r': tBuilder.Append('\r'); break;
						case 'n': tBuilder.Append('\n'); break;
						default: tBuilder.Append(sLine[iPos]); break;
					}
				}
				else
				{
					tBuilder.Append(cChar);
				}
			}
			slCells.Add(tBuilder.ToString());

			return slCells.ToArray();
		}
	}
}
