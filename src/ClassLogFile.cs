using System;
using System.IO;

namespace FTP
{
	/// <summary>
	/// The log file behind ClassOptions.m_sLogFile. Writes whatever it is given; ClassOptions decides
	/// whether logging is on.
	/// </summary>
	public class ClassLogFile
	{
		private ClassOptions m_tOptions;

		public ClassLogFile(ClassOptions tOptions)
		{
			m_tOptions = tOptions;
		}

		public void AddToLogFile(string sText, bool bAddDateTime)
		{
			if (bAddDateTime)
			{
				sText = DateTime.Now.ToString(ClassOptions.FTP_DATETIME_FORMAT) + " " + sText;
			}
			try
			{
				File.AppendAllText(m_tOptions.m_sLogFile, sText + ClassOptions.FTP_LINEFEED);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Empties the log; bKeepEmptyFile leaves an empty file, otherwise the file is removed.
		/// </summary>
		public void ClearLogFile(bool bKeepEmptyFile)
		{
			try
			{
				if (bKeepEmptyFile)
				{
					File.WriteAllText(m_tOptions.m_sLogFile, "");
				}
				else if (File.Exists(m_tOptions.m_sLogFile))
				{
					File.Delete(m_tOptions.m_sLogFile);
				}
			}
			catch (Exception)
			{
			}
		}

		public void ShowLogFile()
		{
			m_tOptions.StartProcess(m_tOptions.m_sLogFile);
		}

		public void OpenLogFolder()
		{
			m_tOptions.StartProcess(Path.GetDirectoryName(m_tOptions.m_sLogFile));
		}
	}
}
