using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace FTP
{
	/// <summary>
	/// Reads files of key=value lines (language files, the languages index). A key may appear more
	/// than once: EntryGetString returns its first value, EntryGetNextString the following ones.
	/// Lines without '=' are skipped.
	/// </summary>
	public class ClassInit
	{
		private string m_sCharset;
		private Dictionary<string, List<string>> m_tEntries;
		private Dictionary<string, int> m_tNextIndex;

		/// <summary>
		/// Without bCaseSensitive the keys are compared ignoring case.
		/// </summary>
		public ClassInit(bool bCaseSensitive, string sCharset)
		{
			StringComparer tComparer = bCaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;

			m_sCharset = sCharset;
			m_tEntries = new Dictionary<string, List<string>>(tComparer);
			m_tNextIndex = new Dictionary<string, int>(tComparer);
		}

		/// <summary>
		/// Sets the charset the next LoadFromFile reads with.
		/// </summary>
		public void SetCharset(string sCharset)
		{
			m_sCharset = sCharset;
		}

		/// <summary>
		/// Reads sFile; false when it cannot be read. With bClear the entries loaded before are
		/// dropped, otherwise the file's entries are added behind them.
		/// </summary>
		public bool LoadFromFile(string sFile, bool bClear)
		{
			string[] saLines;

			try
			{
				saLines = File.ReadAllLines(sFile, Encoding.GetEncoding(m_sCharset));
			}
			catch (Exception)
			{
				return false;
			}

			if (bClear)
			{
				m_tEntries.Clear();
			}
			m_tNextIndex.Clear();

			foreach (string sLine in saLines)
			{
				int iPos = sLine.IndexOf('=');
				if (iPos < 0)
				{
					continue;
				}

				string sKey = sLine.Substring(0, iPos);
				if (!m_tEntries.ContainsKey(sKey))
				{
					m_tEntries[sKey] = new List<string>();
				}
				m_tEntries[sKey].Add(sLine.Substring(iPos + 1));
			}

			return true;
		}

		/// <summary>
		/// Returns the first value of sKey, or sDefault when the key is missing. A following
		/// EntryGetNextString continues after this value.
		/// </summary>
		public string EntryGetString(string sKey, string sDefault)
		{
			if (!m_tEntries.ContainsKey(sKey))
			{
				return sDefault;
			}

			m_tNextIndex[sKey] = 1;
			return m_tEntries[sKey][0];
		}

		/// <summary>
		/// Returns the value of sKey after the last one read, "" when none is left.
		/// </summary>
		public string EntryGetNextString(string sKey)
		{
			int iIndex;

			if (!m_tEntries.ContainsKey(sKey))
			{
				return "";
			}

			m_tNextIndex.TryGetValue(sKey, out iIndex);
			if (iIndex >= m_tEntries[sKey].Count)
			{
				return "";
			}

			m_tNextIndex[sKey] = iIndex + 1;
			return m_tEntries[sKey][iIndex];
		}
	}
}
