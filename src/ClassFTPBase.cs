/*
 * Provides shared FTP client logic: path helpers built on a configurable separator, filtering of
 * scanned files by folder and wildcard pattern, and block-by-block transfer and shredding of
 * files. Server-specific operations come in through public delegate fields that a concrete client
 * assigns, and the base methods call them directly. Transfers and shredding are split into a First
 * method that opens the streams and moves the first block, and a Next method that is called
 * repeatedly. Each returns the bytes moved, 0 when finished or -1 on failure, and a
 * ClassFTPFileProgress carries the streams and counters between calls. The public
 * m_bStopProcessing flag is cleared when a run starts and checked after each block, so other code
 * can end the run early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;

namespace FTP
{
	public class ClassFTPBase
	{
		/// <summary>
		/// Delegate types for the operations a concrete client supplies; each has a matching public
		/// field below that the base methods invoke.
		/// </summary>
		public delegate bool StartScanningBase(string sFolder);
		public delegate bool StopScanningBase();
		public delegate bool IsScanningBase();

		public delegate bool OpenFTPConnectionBase();
		public delegate bool CloseFTPConnectionBase();
		public delegate void SetCharsetBase(string sCharset);
		public delegate void SetClientCharsetBase(string sCharset);
		public delegate bool SetFTPConnectionParametersBase(string sServer, string sUser, string sPassword, int iPort);
		public delegate string GetServerInformationBase();
		public delegate string GetCharsetBase();
		public delegate void GetFTPSettingsBase(ref ClassFTPSettings tFTPSettings);
		public delegate void SetFTPSettingsBase(ClassFTPSettings tFTPSettings);

		public delegate bool IsConnectedBase();
		public delegate bool RenameFileBase(string sOldName, string sNewName);
		public delegate bool CreateDirectoryBase(string sFolder);
		public delegate bool DeleteFileBase(string sFileName);
		public delegate bool DeleteDirectoryBase(string sFolder);
		public delegate bool DirectoryExistsBase(string sFolder);
		public delegate bool FileExistsBase(string sFileName);
		public delegate long GetFileSizeBase(string sFileName);
		public delegate float GetFileSizeKBBase(string sFileName);

		public delegate Stream OpenWriteBase(string sFileName);
		public delegate Stream OpenReadBase(string sFileName);
		public delegate void GetReplyBase();

		public static int CLASSFTP_SLEEP_COUNT = 100;
		public static int CLASSFTP_SLEEP_INTERVAL = 30;

		public static int CLASSFTP_FILESIZE_KB = 1024;
		public static int CLASSFTP_SUBSTRING_SIZE = 100;

		public static string CLASSFTP_EXTENSION_SEPARATOR = ";";
		public static string CLASSFTP_EXTENSION_ALL = "*";
		public static string CLASSFTP_DATETIME_FORMAT = ClassOptions.FTP_DATETIME_FORMAT;

		public static int CLASSFTP_PORT_DEF = 21;

		public static string CLASSFTP_PATHSEPARATOR_DEF = "/";

		public static string CLASSFTP_LINEFFED = ClassOptions.FTP_LINEFEED;

		/// <summary>
		/// Block size used by DownloadFile and UploadFile, by ShredFileFirst when given a block
		/// size of zero or less, and by ClassFTPFileProgress as its default.
		/// </summary>
		public static int CLASSFTP_TRANSFERBLOCK_SIZE = 8096;

		/// <summary>
		/// Pass count ShredFileFirst uses when iIterations is zero or less, and the starting value
		/// of ClassFTPFileProgress.ShredIterationsLeft.
		/// </summary>
		public static int CLASSFTP_SHREDITERATIONS_DEF = 3;

		public Thread m_tThread;

		public ClassFTPSettings m_tFTPSettings;

		public string m_sCurrentFolder;
		public string m_sStartFolder;
		/// <summary>
		/// Every path helper here measures this by its Length, so they work with a separator of any
		/// length, not only one character.
		/// </summary>
		public string m_sPathSeparator;
		public string m_sCharset;
		public List<ClassFTPFileEntry> m_tlFiles;

		public List<string> m_slAllowedExtensions;
		public List<string> m_slExcludeFolders;
		public List<string> m_slIncludeFolders;

		/// <summary>
		/// Counts AddFileToList calls, whether or not the file was accepted.
		/// </summary>
		public int m_iCurrentCount;
		public int m_iSleepCount;

		public bool m_bUseExcludeFolders;
		public bool m_bUseIncludeFolders;
		public bool m_bSearchSubFolders;
		public bool m_bSkipNotDeletable;
		public bool m_bExtendedCompare;
		public bool m_bIncludeDirectories;
		/// <summary>
		/// Cleared at the start of DownloadFile, UploadFile and ShredFile and read after each
		/// block, so setting it while one of those loops runs stops it after the current block.
		/// </summary>
		public bool m_bStopProcessing;
		public bool m_bFTPAutoConnect;
		public bool m_bIsSFTPClient;
		public bool m_bReconnectNeeded;

		// One generator for all shred blocks; one made per block repeats its seed within a clock tick.
		private Random m_tRandom = new Random();

		/// <summary>
		/// Transfer and shred methods call GetFileSizeDelg, OpenReadDelg, OpenWriteDelg,
		/// FileExistsDelg, DeleteFileDelg and GetReplyDelg directly, so these must be assigned
		/// before those methods run.
		/// </summary>
		public SetCharsetBase SetCharsetDelg;
		public SetClientCharsetBase SetClientCharsetDelg;
		public GetCharsetBase GetCharsetDelg;
		public StartScanningBase StartScanningDelg;
		public StopScanningBase StopScanningDelg;
		public IsScanningBase IsScanningDelg;
		public OpenFTPConnectionBase OpenFTPConnectionDelg;
		public CloseFTPConnectionBase CloseFTPConnectionDelg;
		public SetFTPConnectionParametersBase SetFTPConnectionParametersDelg;
		public GetServerInformationBase GetServerInformationDelg;
		public IsConnectedBase IsConnectedDelg;

		public RenameFileBase RenameFileDelg;
		public CreateDirectoryBase CreateDirectoryDelg;
		public DeleteFileBase DeleteFileDelg;
		public DeleteDirectoryBase DeleteDirectoryDelg;
		public DirectoryExistsBase DirectoryExistsDelg;
		public FileExistsBase FileExistsDelg;
		public GetFileSizeBase GetFileSizeDelg;
		public GetFileSizeKBBase GetFileSizeKBDelg;
		public OpenWriteBase OpenWriteDelg;
		public OpenReadBase OpenReadDelg;
		public GetReplyBase GetReplyDelg;
		public GetFTPSettingsBase GetFTPSettingsDelg;
		public SetFTPSettingsBase SetFTPSettingsDelg;

		/// <summary>
		/// Starts with empty connection data, the default port and separator, every option off and
		/// empty lists; the settings object gets the same charset.
		/// </summary>
		public ClassFTPBase(string sCharset)
		{
			m_tFTPSettings = new ClassFTPSettings(sCharset);

			m_tFTPSettings.FTPServer = "";
			m_tFTPSettings.FTPUser = "";
			m_tFTPSettings.FTPPassword = "";
			m_tFTPSettings.FTPPort = CLASSFTP_PORT_DEF;

			m_sCurrentFolder = "";
			m_sStartFolder = "";
			m_sCharset = sCharset;
			m_sPathSeparator = CLASSFTP_PATHSEPARATOR_DEF;

			m_iCurrentCount = 0;
			m_iSleepCount = 0;

			m_bUseExcludeFolders = false;
			m_bUseIncludeFolders = false;
			m_bSearchSubFolders = false;
			m_bSkipNotDeletable = false;
			m_bExtendedCompare = false;
			m_bIncludeDirectories = false;
			m_bStopProcessing = false;
			m_bFTPAutoConnect = false;
			m_bIsSFTPClient = false;
			m_bReconnectNeeded = false;

			m_tThread = null;
			m_tlFiles = new List<ClassFTPFileEntry>();

			m_slAllowedExtensions = new List<string>();
			m_slExcludeFolders = new List<string>();
			m_slIncludeFolders = new List<string>();
		}

		/// <summary>
		/// Cuts at the last separator: "/a/b.txt" gives "/a", and "/b.txt" gives "/" so a file at
		/// the root keeps the root. A name with no separator comes back unchanged, as does an empty
		/// string.
		/// </summary>
		public string GetDirectoryName(string sFileName)
		{
			string sFolder = sFileName;

			if (sFileName == "")
			{
				return "";
			}

			int iLastPos = sFileName.LastIndexOf(m_sPathSeparator);
			if (iLastPos > 0)
			{
				sFolder = sFileName.Substring(0, iLastPos);
			}
			else if (iLastPos == 0)
			{
				sFolder = m_sPathSeparator;
			}

			return sFolder;
		}

		/// <summary>
		/// Calls DownloadFileFirst, then ProcessFileNext until a call returns 0 (done) or -1
		/// (failed), checking the stop flag after every block. If the local file already exists and
		/// bOverwriteExisting is false, the first call returns -1, so the result is false.
		/// </summary>
		public bool DownloadFile(string sSourceFile, string sDestinationFile, bool bOverwriteExisting)
		{
			ClassFTPFileProgress tFileProgress = new ClassFTPFileProgress();
			int iRetVal = 0;

			m_bStopProcessing = false;

			iRetVal = DownloadFileFirst(ref tFileProgress, sSourceFile, sDestinationFile, CLASSFTP_TRANSFERBLOCK_SIZE, bOverwriteExisting);
			while (iRetVal > 0)
			{
				iRetVal = ProcessFileNext(ref tFileProgress);
				// On a stop request the streams are closed before the server reply is read, and
				// the partly written local file is removed.
				if (m_bStopProcessing)
				{
					tFileProgress.SourceStream.Close();
					tFileProgress.DestinationStream.Close();
					GetReplyDelg();
					File.Delete(tFileProgress.DestinationFile);
					return false;
				}
			}

			// The reply is read only after a completed transfer; after a failure ProcessFileNext
			// has already closed the streams and no reply is read.
			if (iRetVal == 0)
			{
				GetReplyDelg();
			}

			return (iRetVal == 0);
		}

		/// <summary>
		/// Same loop as DownloadFile with a local source and a remote destination; on a stop
		/// request the partial remote file is deleted through DeleteFileDelg.
		/// </summary>
		public bool UploadFile(string sSourceFile, string sDestinationFile, bool bOverwriteExisting)
		{
			ClassFTPFileProgress tFileProgress = new ClassFTPFileProgress();
			int iRetVal = 0;

			m_bStopProcessing = false;

			iRetVal = UploadFileFirst(ref tFileProgress, sSourceFile, sDestinationFile, CLASSFTP_TRANSFERBLOCK_SIZE, bOverwriteExisting);
			while (iRetVal > 0)
			{
				iRetVal = ProcessFileNext(ref tFileProgress);
				if (m_bStopProcessing)
				{
					tFileProgress.SourceStream.Close();
					tFileProgress.DestinationStream.Close();
					GetReplyDelg();
					DeleteFileDelg(tFileProgress.DestinationFile);
					return false;
				}
			}

			if (iRetVal == 0)
			{
				GetReplyDelg();
			}

			return (iRetVal == 0);
		}

		/// <summary>
		/// Fills tFileProgress from the remote size, opens the remote read stream and the local
		/// write stream, then moves the first block. An existing local file is deleted first, and
		/// only when overwriting is allowed. A zero-length remote file gives BytesLeft 0, so the
		/// first ProcessFileNext call closes both streams and returns 0.
		/// </summary>
		public int DownloadFileFirst(ref ClassFTPFileProgress tFileProgress, string sSourceFile, string sDestinationFile, int iBlockSize, bool bOverwriteExisting)
		{
			try
			{
				if (File.Exists(sDestinationFile))
				{
					if (!bOverwriteExisting)
					{
						return -1;
					}

					File.Delete(sDestinationFile);
				}

				// The loop is driven by this server-reported size, not by the end of the stream.
				tFileProgress.TotalBytes = GetFileSizeDelg(sSourceFile);
				tFileProgress.BytesLeft = tFileProgress.TotalBytes;
				tFileProgress.BlockSize = iBlockSize;

				tFileProgress.SourceFile = sSourceFile;
				tFileProgress.SourceStream = OpenReadDelg(sSourceFile);

				tFileProgress.DestinationFile = sDestinationFile;
				tFileProgress.DestinationStream = File.OpenWrite(sDestinationFile);

				return ProcessFileNext(ref tFileProgress);
			}
			catch (Exception)
			{
				// ProcessFileNext catches its own exceptions, so a throw that reaches here comes
				// from the setup steps, and by then only the remote read stream can be open.
				tFileProgress.SourceStream?.Close();
				return -1;
			}
		}

		/// <summary>
		/// Takes the size from the local file, opens the local read stream and the remote write
		/// stream, and moves the first block. The existence check and the removal of an old file
		/// both happen on the server through the delegates.
		/// </summary>
		public int UploadFileFirst(ref ClassFTPFileProgress tFileProgress, string sSourceFile, string sDestinationFile, int iBlockSize, bool bOverwriteExiting)
		{
			try
			{
				if (FileExistsDelg(sDestinationFile))
				{
					if (!bOverwriteExiting)
					{
						return -1;
					}

					DeleteFileDelg(sDestinationFile);
				}

				FileInfo tFileInfo = new FileInfo(sSourceFile);
				tFileProgress.TotalBytes = tFileInfo.Length;
				tFileProgress.BytesLeft = tFileProgress.TotalBytes;
				tFileProgress.BlockSize = iBlockSize;

				tFileProgress.SourceFile = sSourceFile;
				tFileProgress.SourceStream = File.OpenRead(sSourceFile);

				tFileProgress.DestinationFile = sDestinationFile;
				tFileProgress.DestinationStream = OpenWriteDelg(sDestinationFile);

				return ProcessFileNext(ref tFileProgress);
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Copies one block and returns its byte count; it returns 0 once BytesLeft reaches zero,
		/// closing both streams, or -1 on any error. Blocks are capped by what is left: 20000 bytes
		/// in blocks of 8096 go as 8096, 8096 and 3808, and the fourth call returns 0. A short read
		/// moves only the bytes it got, and the rest follows on later calls.
		/// </summary>
		public int ProcessFileNext(ref ClassFTPFileProgress tFileProgress)
		{
			byte[] baData;
			int iBytes = 0;

			try
			{
				if (tFileProgress.BytesLeft <= 0)
				{
					tFileProgress.SourceStream.Close();
					tFileProgress.DestinationStream.Close();
					return 0;
				}

				if (tFileProgress.BytesLeft >= tFileProgress.BlockSize)
				{
					baData = new byte[tFileProgress.BlockSize];
				}
				else
				{
					baData = new byte[tFileProgress.BytesLeft];
				}

				iBytes = tFileProgress.SourceStream.Read(baData, 0, baData.Length);
				// A source that ends while bytes are still expected is a failed transfer.
				if (iBytes == 0)
				{
					throw new EndOfStreamException();
				}
				if (iBytes >= 0)
				{
					tFileProgress.DestinationStream.Write(baData, 0, iBytes);

					tFileProgress.BytesLeft -= iBytes;
					tFileProgress.BytesWritten += iBytes;
				}

				return iBytes;
			}
			catch (Exception)
			{
				// A failed transfer leaves neither the file nor the data connection open.
				tFileProgress.SourceStream?.Close();
				tFileProgress.DestinationStream?.Close();
				return -1;
			}
		}

		/// <summary>
		/// Overwrites a remote file block by block in repeated passes and can then delete it,
		/// calling ShredFileFirst and then ShredFileNext until one returns 0 or -1. A stop request
		/// closes the write stream, deletes the file and returns the result of the delete.
		/// </summary>
		public bool ShredFile(string sFileName, int iBlockSize, int iIterations, bool bRandomDataWriting, bool bDeleteFile)
		{
			ClassFTPFileProgress tFileProgress = new ClassFTPFileProgress();
			int iRetVal = 0;

			m_bStopProcessing = false;

			iRetVal = ShredFileFirst(ref tFileProgress, sFileName, iBlockSize, iIterations, bRandomDataWriting, bDeleteFile);
			while (iRetVal > 0)
			{
				iRetVal = ShredFileNext(ref tFileProgress);
				if (m_bStopProcessing)
				{
					tFileProgress.SourceStream.Close();
					return DeleteFileDelg(tFileProgress.SourceFile);
				}
			}

			return (iRetVal == 0);
		}

		/// <summary>
		/// Resets tFileProgress, applies the defaults for a block size or pass count of zero or
		/// less, reads the remote size and opens a remote write stream. The write stream is kept in
		/// SourceStream, and DestinationStream stays null.
		/// </summary>
		public int ShredFileFirst(ref ClassFTPFileProgress tFileProgress, string sFileName, int iBlockSize, int iIterations, bool bRandomData, bool bDeleteFile)
		{
			try
			{
				tFileProgress.InitFileProgress();

				tFileProgress.SourceFile = sFileName;
				tFileProgress.BlockSize = iBlockSize;
				tFileProgress.ShredDeleteFile = bDeleteFile;
				tFileProgress.ShredRandomData = bRandomData;

				if (iBlockSize <= 0)
				{
					tFileProgress.BlockSize = CLASSFTP_TRANSFERBLOCK_SIZE;
				}

				tFileProgress.ShredIterationsLeft = iIterations;
				if (iIterations <= 0)
				{
					tFileProgress.ShredIterationsLeft = CLASSFTP_SHREDITERATIONS_DEF;
				}

				tFileProgress.TotalBytes = GetFileSizeDelg(sFileName);
				tFileProgress.BytesLeft = tFileProgress.TotalBytes;

				tFileProgress.SourceStream = OpenWriteDelg(sFileName);
				return ShredFileNext(ref tFileProgress);
			}
			catch (Exception)
			{
				return -1;
			}
		}

		/// <summary>
		/// Writes one block of the current pass and returns its length. When a pass ends, it closes
		/// the stream, reads the reply, reopens the file and counts ShredIterationsLeft down. Once
		/// the count reaches zero, it closes the stream, reads the reply, deletes the file if asked
		/// and returns 0, or -1 if the delete fails.
		/// </summary>
		public int ShredFileNext(ref ClassFTPFileProgress tFileProgress)
		{
			byte[] baData;

			try
			{
				// A loop rather than a single check, so a zero-byte file, whose BytesLeft stays 0
				// after the reset, keeps counting down through reopenings without writing data.
				while (tFileProgress.BytesLeft <= 0 && tFileProgress.ShredIterationsLeft > 0)
				{
					tFileProgress.BytesLeft = tFileProgress.TotalBytes;
					tFileProgress.ShredIterationsLeft--;
					tFileProgress.SourceStream.Close();

					GetReplyDelg();

					tFileProgress.SourceStream = OpenWriteDelg(tFileProgress.SourceFile);
					tFileProgress.BytesWritten = 0;
				}

				if (tFileProgress.ShredIterationsLeft <= 0)
				{
					tFileProgress.SourceStream.Close();
					GetReplyDelg();

					if (tFileProgress.ShredDeleteFile)
					{
						if (!DeleteFileDelg(tFileProgress.SourceFile))
						{
							return -1;
						}
					}

					return 0;
				}

				if (tFileProgress.BytesLeft >= tFileProgress.BlockSize)
				{
					baData = new byte[tFileProgress.BlockSize];
				}
				else
				{
					baData = new byte[tFileProgress.BytesLeft];
				}

				// Without random data the block stays all zeros, since new arrays are zero-filled.
				if (tFileProgress.ShredRandomData)
				{
					for (int iByte = 0; iByte < baData.Length; iByte++)
					{
						baData[iByte] = (byte)m_tRandom.Next(256);
					}
				}

				tFileProgress.SourceStream.Write(baData, 0, baData.Length);
				tFileProgress.BytesLeft -= baData.Length;
				tFileProgress.BytesWritten += baData.Length;

				return baData.Length;
			}
			catch (Exception)
			{
				tFileProgress.SourceStream?.Close();
				return -1;
			}
		}

		/// <summary>
		/// "/a/b/" gives "/a/b". A string as long as the separator comes back unchanged, so the
		/// root "/" survives, and a string with no trailing separator is returned as it is.
		/// </summary>
		public string RemoveTrailingPathSeparator(string sFolder)
		{
			string sOut = sFolder;

			if (sFolder == "")
			{
				return "";
			}

			if (sFolder.Length == m_sPathSeparator.Length)
			{
				return sFolder;
			}

			if (sOut.LastIndexOf(m_sPathSeparator) == sOut.Length - m_sPathSeparator.Length)
			{
				sOut = sOut.Substring(0, sOut.Length - m_sPathSeparator.Length);
			}

			return sOut;
		}

		/// <summary>
		/// "/a/b" gives "/a/b/". The separator alone, and strings already ending in it, come back
		/// unchanged, and "" stays "" rather than becoming the root.
		/// </summary>
		public string AddPathSeparator(string sFileName)
		{
			string sName = sFileName;

			if (sFileName == "")
			{
				return "";
			}

			if (sFileName == m_sPathSeparator)
			{
				return sFileName;
			}

			if (sName.LastIndexOf(m_sPathSeparator) != sName.Length - m_sPathSeparator.Length)
			{
				sName = sName + m_sPathSeparator;
			}

			return sName;
		}

		/// <summary>
		/// Returns the folder of sFileName below sBasePath, with a trailing separator and no
		/// leading one. For "/root/sub/f.txt" and base "/root", the folder "/root/sub/" loses the
		/// length of "/root/", giving "sub/", and a file directly in the base gives "". With a base
		/// of "" or "/", only the leading separator is cut, giving "root/sub/".
		/// </summary>
		public string GetRelativePath(string sFileName, string sBasePath)
		{
			string sRelativePath = "";

			if (sFileName == "" || sFileName.Length < sBasePath.Length)
			{
				return "";
			}

			sRelativePath = AddPathSeparator(GetDirectoryName(sFileName));
			if (sBasePath != "" && sBasePath != m_sPathSeparator)
			{
				sRelativePath = sRelativePath.Substring(AddPathSeparator(sBasePath).Length);
			}

			if (sRelativePath != "")
			{
				if (sRelativePath.IndexOf(m_sPathSeparator) == 0)
				{
					sRelativePath = sRelativePath.Substring(m_sPathSeparator.Length, sRelativePath.Length - m_sPathSeparator.Length);
				}
			}

			return sRelativePath;
		}

		/// <summary>
		/// Splits on the first character of CLASSFTP_EXTENSION_SEPARATOR, so "*.txt;*.doc" gives
		/// "*.txt" and "*.doc". Entries are not trimmed, so a space after a semicolon stays in the
		/// next entry.
		/// </summary>
		public string[] StringToExtensions(string sExtensions)
		{
			string[] saCompound = sExtensions.Split(CLASSFTP_EXTENSION_SEPARATOR[0]);
			if (saCompound == null || saCompound.Length == 0)
			{
				saCompound = new string[1];
				saCompound[0] = sExtensions;
			}

			return saCompound;
		}

		/// <summary>
		/// Compares extensions only, ignoring case: "A.TXT" matches "*.txt;*.doc" because both
		/// sides reduce to ".txt". A file name without an extension never matches.
		/// </summary>
		public bool HasExtension(string sFileName, string sExtensions)
		{
			string[] saCompound = StringToExtensions(sExtensions);
			string sOrgExtension;
			string sExtension;
			bool bRetVal = false;

			sExtension = System.IO.Path.GetExtension(sFileName).ToLower();
			if (sExtension == "")
			{
				return false;
			}

			for (int iExtension = 0; iExtension < saCompound.Length; iExtension++)
			{
				sOrgExtension = System.IO.Path.GetExtension(saCompound[iExtension]).ToLower();

				if (sExtension == sOrgExtension)
				{
					bRetVal = true;
					break;
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Joins the entries with the separator character and puts none after the last entry,
		/// giving the form StringToExtensions splits.
		/// </summary>
		public string ExtensionsToString(string[] saExtensions)
		{
			string sCompound = "";

			for (int iPos = 0; iPos < saExtensions.Length; iPos++)
			{
				sCompound += saExtensions[iPos];

				if (iPos < saExtensions.Length - 1)
				{
					sCompound += CLASSFTP_EXTENSION_SEPARATOR[0];
				}
			}

			return sCompound;
		}

		/// <summary>
		/// A match on an include folder or on an extension pattern accepts the file, and a match on
		/// an exclude folder then rejects it, whatever came before. For example, "/logs/a.tmp" with
		/// include folder "logs" and no matching pattern is kept, unless an exclude folder also
		/// matches.
		/// </summary>
		public bool AddFileToList(string sFileName)
		{
			bool bIsAllowedFile = false;

			m_iCurrentCount++;

			// Check for directory to include first.
			if (m_bUseIncludeFolders)
			{
				if (IsInIncludeFolder(sFileName))
				{
					bIsAllowedFile = true;
				}
			}

			// check for extension.
			if (IsAllowedExtension(sFileName, m_slAllowedExtensions, m_bExtendedCompare))
			{
				bIsAllowedFile = true;
			}

			// Check for directory to exclude last to exclude files based on extensions.
			if (m_bUseExcludeFolders)
			{
				if (IsInExcludeFolder(sFileName))
				{
					bIsAllowedFile = false;
				}
			}

			return bIsAllowedFile;
		}

		/// <summary>
		/// Case-insensitive substring test on the whole path, not a match on folder boundaries, so
		/// the entry "tmp" also matches "/data/tmpfiles/a.txt".
		/// </summary>
		public bool IsInExcludeFolder(string sFileName)
		{
			string sTestPath = sFileName.ToLower();

			for (int iFolder = 0; iFolder < m_slExcludeFolders.Count; iFolder++)
			{
				string sExcludePath = m_slExcludeFolders[iFolder].ToLower();

				if (sTestPath.Contains(sExcludePath))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Same substring rule as IsInExcludeFolder, applied to the include list; an empty list
		/// never matches.
		/// </summary>
		public bool IsInIncludeFolder(string sFileName)
		{
			string sTestPath = sFileName.ToLower();

			for (int iFolder = 0; iFolder < m_slIncludeFolders.Count; iFolder++)
			{
				string sIncludePath = m_slIncludeFolders[iFolder].ToLower();

				if (sTestPath.Contains(sIncludePath))
				{
					return true;
				}
			}

			return false;
		}

		public bool IsAllowedExtension(string sFileName, List<string> slAllowedExtensions, bool bExtended)
		{
			string sTestValue = Path.GetFileName(sFileName).ToLower();
			string sCheckValue;

			if (bExtended)
			{
				string sParentName = GetDirectoryName(sFileName).ToLower();
				string sParentParentName = GetDirectoryName(sParentName).ToLower();

				sParentName = Path.GetFileName(sParentName);
				sParentParentName = Path.GetFileName(sParentParentName);
				sTestValue = sParentParentName + m_sPathSeparator + sParentName + m_sPathSeparator + sTestValue;
			}

			for (int iPos = 0; iPos < slAllowedExtensions.Count; iPos++)
			{
				sCheckValue = WildCardToRegular(slAllowedExtensions[iPos]).ToLower();
				if (Regex.IsMatch(sTestValue, sCheckValue))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Escapes the pattern, then turns the escaped "?" into any single character and "*" into
		/// any run of characters, so "*.txt" becomes "^.*\.txt$".
		/// </summary>
		private string WildCardToRegular(string sValue)
		{
			return "^" + Regex.Escape(sValue).Replace("\\?", ".").Replace("\\*", ".*") + "$";
		}
	}
}
