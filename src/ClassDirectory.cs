using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace FTP
{
	// The local counterpart of ClassFTP: lists and changes local folders and files. The path,
	// extension and filter rules and the shredding come from ClassFTPBase, which reaches the local
	// files through the delegates bound in the constructor.
	public class ClassDirectory : ClassFTPBase
	{
		public new List<ClassDirectoryEntry> m_tlFiles;

		public ClassDirectory(string sCharset) : base(sCharset)
		{
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
			m_tlFiles = new List<ClassDirectoryEntry>();

			GetFileSizeDelg = new GetFileSizeBase(GetFileSize);
			OpenWriteDelg = new OpenWriteBase(OpenWrite);
			GetReplyDelg = new GetReplyBase(GetReply);
			DeleteFileDelg = new DeleteFileBase(sFileName => DeleteFile(sFileName, true));
		}

		public bool CreateDirectory(string sFolder)
		{
			try
			{
				Directory.CreateDirectory(sFolder);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		// Renames a file or a folder.
		public bool RenameFile(string sOldName, string sNewName)
		{
			try
			{
				if (Directory.Exists(sOldName))
				{
					Directory.Move(sOldName, sNewName);
				}
				else
				{
					File.Move(sOldName, sNewName);
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		// bForce deletes a read-only file as well.
		public bool DeleteFile(string sFileName, bool bForce)
		{
			try
			{
				// File.Delete is silent about a missing file.
				if (!File.Exists(sFileName))
				{
					return false;
				}

				if (bForce && (File.GetAttributes(sFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					File.SetAttributes(sFileName, FileAttributes.Normal);
				}

				File.Delete(sFileName);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		// bRecursive deletes the folder with its files and subfolders.
		public bool DeleteDirectory(string sFolder, bool bRecursive)
		{
			try
			{
				Directory.Delete(sFolder, bRecursive);
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public long GetFileSize(string sFileName)
		{
			try
			{
				return new FileInfo(sFileName).Length;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		// Shredding overwrites an existing file from its start; a missing file fails.
		private Stream OpenWrite(string sFileName)
		{
			return new FileStream(sFileName, FileMode.Open, FileAccess.Write);
		}

		// A local file has no server reply to wait for.
		private void GetReply()
		{
		}

		public bool StartScanning(string sFolder)
		{
			try
			{
				m_bStopProcessing = false;

				// A scan still running would go on filling the list cleared below.
				if (m_tThread != null)
				{
					if (m_tThread.IsAlive)
					{
						m_tThread.Abort();
						m_tThread.Join();
					}
					m_tThread = null;
				}

				m_sStartFolder = sFolder;
				m_tlFiles.Clear();
				m_iCurrentCount = 0;

				m_tThread = new Thread(new ThreadStart(StartProcessing));
				m_tThread.Start();
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public bool StopScanning()
		{
			try
			{
				m_bStopProcessing = true;

				// The scan sees the flag between two entries; one still running after 2 s is aborted.
				if (m_tThread != null)
				{
					if (!m_tThread.Join(2000))
					{
						m_tThread.Abort();
						m_tThread.Join();
					}
					m_tThread = null;
				}
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public bool IsScanning()
		{
			return (m_tThread != null) && m_tThread.IsAlive;
		}

		private void StartProcessing()
		{
			// As in ClassFTP: an allowed extension holding the path separator is compared together
			// with the parent folders of the file.
			m_bExtendedCompare = false;
			for (int iIndex = 0; iIndex < m_slAllowedExtensions.Count; iIndex++)
			{
				if (m_slAllowedExtensions[iIndex].Contains(m_sPathSeparator))
				{
					m_bExtendedCompare = true;
					break;
				}
			}

			ProcessListing(m_sStartFolder);
		}

		// Folders first, each followed by its content when m_bSearchSubFolders is set, then the
		// files that pass the filter.
		private void ProcessListing(string sFolder)
		{
			try
			{
				DirectoryInfo tFolder = new DirectoryInfo(sFolder);

				foreach (DirectoryInfo tSubFolder in tFolder.GetDirectories())
				{
					if (m_bIncludeDirectories)
					{
						ClassDirectoryEntry tEntry = new ClassDirectoryEntry();
						tEntry.FileName = tSubFolder.Name;
						tEntry.FileDate = tSubFolder.LastWriteTime.ToString(CLASSFTP_DATETIME_FORMAT);
						tEntry.FilePath = tSubFolder.FullName;
						tEntry.IsFolder = true;
						m_tlFiles.Add(tEntry);
					}

					if (m_bSearchSubFolders)
					{
						ProcessListing(tSubFolder.FullName);
					}

					if (m_bStopProcessing)
					{
						return;
					}
				}

				foreach (FileInfo tFile in tFolder.GetFiles())
				{
					if (AddFileToList(tFile.FullName))
					{
						ClassDirectoryEntry tEntry = new ClassDirectoryEntry();
						tEntry.FileName = tFile.Name;
						tEntry.FileType = tFile.Extension;
						tEntry.FileSize = tFile.Length;
						tEntry.FileDate = tFile.LastWriteTime.ToString(CLASSFTP_DATETIME_FORMAT);
						tEntry.FilePath = tFile.FullName;
						m_tlFiles.Add(tEntry);
					}

					if (m_bStopProcessing)
					{
						return;
					}
				}
			}
			catch (Exception)
			{
				// A folder that cannot be read ends this branch of the scan.
			}
		}
	}
}
