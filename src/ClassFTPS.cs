/*
 * Implements the SFTP form of the FTP abstraction on top of an SSH.NET SftpClient. The constructor
 * binds the base class delegates to these methods, SetFTPConnectionParameters builds the client,
 * and OpenFTPConnection connects it. Each remote operation checks for a client and reconnects
 * through RefreshFTPConnection when the session has dropped. It turns any exception into false, 0,
 * an empty string or null. A directory scan runs on a background thread: StartScanning clears the
 * shared list m_tlFiles and starts StartProcessing, which walks the tree through ProcessFTPListing
 * until it ends or m_bStopProcessing is set. Connection values are mirrored in m_tFTPSettings for
 * GetServerInformation and the settings accessors.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Authentication;
using System.Threading;

using FluentFTP;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace FTP
{
    public class ClassFTPS : ClassFTPBase
    {
        /// <summary>
        /// Null until SetFTPConnectionParameters runs, and replaced by a new instance on each later
        /// call. Most methods check it for null first; OpenRead and OpenWrite rely on their catch
        /// instead.
        /// </summary>
        public SftpClient m_tFTPClient;

		public ClassFTPS(String sCharset) : base(sCharset)
		{
			m_tFTPClient = null;

			// Points the base class delegates at this class's methods, so code calling through
			// ClassFTPBase reaches the SFTP versions.
			SetCharsetDelg = new SetCharsetBase(SetCharset);
			GetCharsetDelg = new GetCharsetBase(GetCharset);
			SetClientCharsetDelg = new SetClientCharsetBase(SetClientCharset);

			StartScanningDelg = new StartScanningBase(StartScanning);
			StopScanningDelg = new StopScanningBase(StopScanning);
			IsScanningDelg = new IsScanningBase(IsScanning);

			OpenFTPConnectionDelg = new OpenFTPConnectionBase(OpenFTPConnection);
			CloseFTPConnectionDelg = new CloseFTPConnectionBase(CloseFTPConnection);
			SetFTPConnectionParametersDelg = new SetFTPConnectionParametersBase(SetFTPConnectionParameters);

			GetServerInformationDelg = new GetServerInformationBase(GetServerInformation);
			IsConnectedDelg = new IsConnectedBase(IsConnected);
			RenameFileDelg = new RenameFileBase(RenameFile);
			CreateDirectoryDelg = new CreateDirectoryBase(CreateDirectory);
			DeleteFileDelg = new DeleteFileBase(DeleteFile);
			DeleteDirectoryDelg = new DeleteDirectoryBase(DeleteDirectory);
			DirectoryExistsDelg = new DirectoryExistsBase(DirectoryExists);
			FileExistsDelg = new FileExistsBase(FileExists);

			GetFileSizeDelg = new GetFileSizeBase(GetFileSize);
			GetFileSizeKBDelg = new GetFileSizeKBBase(GetFileSizeKB);
			OpenWriteDelg = new OpenWriteBase(OpenWrite);
			OpenReadDelg = new OpenReadBase(OpenRead);
			GetReplyDelg = new GetReplyBase(GetReply);

			GetFTPSettingsDelg = new GetFTPSettingsBase(GetFTPSettings);
			SetFTPSettingsDelg = new SetFTPSettingsBase(SetFTPSettings);
		}

		public void SetCharset(String sCharset)
		{
			try
			{
				// GetEncoding is called only to validate the name. It throws for an unknown
				// charset, and the stored charset then becomes empty rather than keeping its
				// previous value.
				System.Text.Encoding.GetEncoding(sCharset);
				m_sCharset = sCharset;
			}
			catch (Exception e)
			{
				m_sCharset = "";
			}
		}

		public String GetCharset()
		{
			return m_sCharset;
		}

		public void SetClientCharset(String sCharset)
		{
		}

		public bool OpenFTPConnection(String sServer, String sUser, String sPassword, Int32 iPort)
		{
            // The order matters: a fresh client is built first, and a failure there returns before
            // any connect attempt.
            if (!SetFTPConnectionParameters(sServer, sUser, sPassword, iPort))
			{
                return false;
            }

            return OpenFTPConnection();
        }

		public bool OpenFTPConnection()
		{
			try
			{
                // No client exists until SetFTPConnectionParameters has run.
                if (m_tFTPClient == null)
                {
                    return false;
                }

                // An existing session is closed first, so this always starts a new one;
                // RefreshFTPConnection is the variant that keeps a live session.
                if (m_tFTPClient.IsConnected)
                {
                    m_tFTPClient.Disconnect();
                }

                m_tFTPClient.Connect();
            }
            catch (Exception e)
			{
				// Any connect error, such as an unreachable host or a rejected login, ends here as
				// false.
				return false;
			}

			return true;
		}

		public bool SetFTPConnectionParameters(String sServer, String sUser, String sPassword, Int32 iPort)
		{
            // Every call makes a new client with these values; the previous one is closed.
			try
			{
                if (m_tFTPClient != null)
                {
                    m_tFTPClient.Dispose();
                }
				m_tFTPClient = new SftpClient(sServer, iPort, sUser, sPassword);
                // The settings copy is updated only after the client was built.
                m_tFTPSettings.FTPServer = sServer;
                m_tFTPSettings.FTPUser = sUser;
                m_tFTPSettings.FTPPassword = sPassword;
                m_tFTPSettings.FTPPort = iPort;
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

		public bool RefreshFTPConnection()
		{
			try
			{
                if (m_tFTPClient == null)
                {
                    return false;
                }

                // Used before each remote operation. A live session is kept as it is, and only a
                // dropped one is connected again with the same client.
                if (m_tFTPClient.IsConnected)
                {
                    return true;
                }

                m_tFTPClient.Connect();
            }
			catch (Exception e)
			{
				return false;
			}

			return true;
		}

		public bool CloseFTPConnection()
		{
			try
			{
                if (m_tFTPClient == null)
                {
                    return false;
                }

                // An already closed session also reports false, so false does not always mean the
                // disconnect failed.
                if (!m_tFTPClient.IsConnected)
                {
                    return false;
                }

                m_tFTPClient.Disconnect();
            }
			catch (Exception e)
			{
				return false;
			}

			return true;
		}

		public bool IsConnected()
		{
            if (m_tFTPClient == null)
            {
                return false;
            }

            return m_tFTPClient.IsConnected;
        }

		public Int64 GetFileSize(String sFileName)
		{
			Int64 itFileSize = 0;

            try
            {
                if (m_tFTPClient == null)
                {
					return 0;
                }

				// The && short-circuits, so RefreshFTPConnection runs only when the session is
				// down; the same guard precedes the remote calls below.
				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return 0;
				}

                // The size comes from the file's attributes. A missing client, a failed reconnect
                // or any error such as a missing path also yields 0, so failure cannot be told
                // apart from an empty file.
                SftpFileAttributes tSize = m_tFTPClient.GetAttributes(sFileName);
                itFileSize = tSize.Size;
            }
            catch (Exception e)
            {
                return 0;
            }

            return itFileSize;
        }

		public Single GetFileSizeKB(String sFileName)
		{
            Single flFileSizeKB = 0;

			try
            {
                // Divides the byte count by CLASSFTP_FILESIZE_KB in floating point; a failed size
                // lookup arrives as 0 and stays 0.
                flFileSizeKB = (Single)GetFileSize(sFileName) / (Single)CLASSFTP_FILESIZE_KB;
            }
            catch (Exception e)
            {
                return 0;
            }

            return flFileSizeKB;
        }

        public String GetFileDate(String sFileName)
        {
            String sDate = "";

			try
			{
                if (m_tFTPClient == null)
                {
                    return "";
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return "";
				}

                DateTime tDateTime = m_tFTPClient.GetLastWriteTime(sFileName);
                // Formatted with CLASSFTP_DATETIME_FORMAT, the same format ProcessAddFile uses for
                // FileDate.
                sDate = tDateTime.ToString(CLASSFTP_DATETIME_FORMAT);
            }
			catch (Exception e)
			{
				return "";
			}

			return sDate;
		}

		public Stream OpenWrite(String sFileName)
		{
            try
            {
                // No reconnect is tried here; a null client or any library error ends in the catch
                // and yields null. The stream is not kept by this class, so the caller owns and
                // must dispose it.
                return m_tFTPClient.OpenWrite(sFileName);
			}
            catch (Exception e)
            {
                return null;
            }
        }

		public Stream OpenRead(String sFileName)
		{
			try
			{
                // Same pattern as OpenWrite: null on any exception, and the caller owns the
                // returned stream.
                return m_tFTPClient.OpenRead(sFileName);
			}
			catch (Exception e)
			{
				return null;
			}
		}

		public void GetReply()
		{
		}

		public bool RenameFile(String sOldName, String sNewName)
		{
			try
			{
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                // Any refusal by the server, for example a missing source path, surfaces as an
                // exception and becomes false.
                m_tFTPClient.RenameFile(sOldName, sNewName);
			}
			catch (Exception e)
			{
				return false;
			}

			return true;
		}
        
		public bool DeleteFile(String sFileName)
		{
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                m_tFTPClient.DeleteFile(sFileName);
			}
            catch (Exception e)
            {
                return false;
            }

            return true;
		}

		public bool FileExists(String sFileName)
		{
            bool bExists = false;

            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                // Unlike DirectoryExists, no attribute check is made here, so any existing path
                // passes, directories included.
                bExists = m_tFTPClient.Exists(sFileName);
            }
            catch (Exception e)
            {
                return false;
            }

            return bExists;
        }
        
		public bool CreateDirectory(String sFolder)
		{
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                m_tFTPClient.CreateDirectory(sFolder);
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }
        
		public bool DeleteDirectory(String sFolder)
		{
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                m_tFTPClient.DeleteDirectory(sFolder);
            }
            catch (Exception e)
			{
				return false;
			}

			return true;
		}

		public bool DirectoryExists(string sFolder)
		{
            bool bExists = false;

            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

				if ((m_tFTPClient.IsConnected == false) &&
					(RefreshFTPConnection() == false)
				   )
				{
					return false;
				}

                // Exists is true for files too, so the attributes confirm a directory.
                bExists = m_tFTPClient.Exists(sFolder) && m_tFTPClient.GetAttributes(sFolder).IsDirectory;
            }
            catch (Exception e)
            {
                return false;
            }

            return bExists;
        }

		public bool StartScanning(string sFolder)
		{
            try
            {
                // Cleared first, so the new scan is not halted by a flag left over from an earlier
                // StopScanning.
                m_bStopProcessing = false;

                // Kill a still executing thread
                if (m_tThread != null)
                {
                    if (m_tThread.IsAlive)
                    {
                        // Abort followed by Join waits until the old scan has ended. Without this,
                        // it could still append to m_tlFiles after the list is cleared below.
                        m_tThread.Abort();
                        m_tThread.Join();
                    }
                    m_tThread = null;
                }

                // Clear all content
                m_sStartFolder = sFolder;
                // The shared list and counter are reset before the thread starts; from then until
                // the thread ends, m_tlFiles grows while callers may read it.
                m_tlFiles.Clear();
                m_iCurrentCount = 0;

                // Create the refresh thread
                m_tThread = new Thread(new ThreadStart(StartProcessing));

                // Start the thread
                m_tThread.Start();
            }
            catch (Exception e)
            {
                return false;
            }

            // Returns as soon as the thread has started; completion is seen through IsScanning,
            // not through this result.
            return true;
        }

		public bool StopScanning()
		{
            Int32 itWaitCount = 0;

			try
            {
                // Wait for thread termination
                m_bStopProcessing = true;
                // The flag is only checked between directory entries in ProcessFTPListing, so the
                // thread gets a moment to notice it before polling starts.
                System.Threading.Thread.Sleep(100);
                if ((m_tThread != null) &&
                    (m_tThread.IsAlive))
                {
                    while (m_tThread.IsAlive)
                    {
                        System.Threading.Thread.Sleep(100);
                        ++itWaitCount;

                        // After 2 seconds > Kill it...
                        if (itWaitCount > 20)
                        {
                            // Because the test is itWaitCount > 20, the first Abort comes on the
                            // 21st 100 ms poll, about 2.2 s after the call counting the first
                            // sleep. It is repeated on each further poll while the thread stays
                            // alive.
                            m_tThread.Abort();
                        }
                    }
                }


                // Release the thread
                m_tThread = null;
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        public bool IsScanning()
        {
            // True only while a scan thread exists and has not yet returned from StartProcessing.
            return (m_tThread != null) && m_tThread.IsAlive;
        }

        private void StartProcessing()
        {
			// Analyze the extensions if they contains the path separator
			String sExtension;

			// Reset on every scan and set as soon as one allowed extension contains
			// m_sPathSeparator; the loop stops at the first such entry.
			m_bExtendedCompare = false;
			for (var itExt = 0; itExt < m_slAllowedExtensions.Count; itExt++)
			{
				sExtension = m_slAllowedExtensions[itExt];
				if (sExtension.Contains(m_sPathSeparator))
				{
					m_bExtendedCompare = true;
					break;
				}
			}

			// Start the recursive directory tree scanning
			ProcessFTPListing(m_sStartFolder);
        }

        private void ProcessFTPListing(string sStartFolder)
        {
			try
			{
                if (m_tFTPClient == null)
                {
                    return;
                }

                // There are two recovery paths. A dropped session is refreshed with the existing
                // client. After a failed listing (m_bReconnectNeeded) the connection is fully
                // reopened, which disconnects and connects again even if IsConnected still reports
                // true.
                if ((m_tFTPClient.IsConnected == false) || (m_bReconnectNeeded == true))
				{
                    if (m_bReconnectNeeded == false)
                    {
                        if (!RefreshFTPConnection())
                        {
                            return;
                        }
                    }
					else
					{
						m_bReconnectNeeded = false;
						if (!OpenFTPConnection())
						{
                            return;
						}
                    }
				}

                // The null second argument passes no progress callback to ListDirectory.
                IEnumerable<SftpFile> tFileItems = m_tFTPClient.ListDirectory(sStartFolder, null);
                foreach (SftpFile tFileEntry in tFileItems)
                {
                    // Checked once per entry, so a stop request takes effect between entries. It
                    // also unwinds every recursion level, because each level checks the same flag.
                    if (m_bStopProcessing == true)
                    {
                        return;
                    }
                    
                    // The self and parent entries are skipped; following them would rescan the
                    // same folder or climb upward without end.
                    if (tFileEntry.Name == ".")
                    {
                        continue;
                    }
                    
                    if (tFileEntry.Name == "..")
                    {
						continue;
                    }
                    
                    if (tFileEntry.IsDirectory)
                    {
                        // A directory is added before its contents are scanned, so the recursion
                        // is depth first and each included folder precedes its own entries in
                        // m_tlFiles.
                        ProcessAddDirectory(tFileEntry);

						// Recursion
						if (m_bSearchSubFolders)
						{
							ProcessFTPListing(tFileEntry.FullName);
						}
                        continue;
                    }
                    
                    ProcessAddFile(tFileEntry);
                }

                // Reached only when this level's loop completes, so it also clears a flag set by a
                // failed subfolder listing below it.
                m_bReconnectNeeded = false;
			}
            catch (Exception e)
            {
                // The error ends only this level. The caller's loop continues, and its next
                // ProcessFTPListing call reopens the connection first because of this flag.
                m_bReconnectNeeded = true;
            }
        }

		private void ProcessAddDirectory(SftpFile tFTPItem)
		{
			// Directories are added only when m_bIncludeDirectories is set, with no filtering,
			// size or relative path.
			if (m_bIncludeDirectories)
			{
				ClassFTPFileEntry tListViewItem = new ClassFTPFileEntry();
				tListViewItem.FilePath = tFTPItem.FullName;
				tListViewItem.FileName = tFTPItem.Name;
				tListViewItem.IsFolder = true;
				tListViewItem.FileDate = tFTPItem.LastWriteTime.ToString(CLASSFTP_DATETIME_FORMAT);
				m_tlFiles.Add(tListViewItem);
			}
		}

		private void ProcessAddFile(SftpFile tFTPItem)
		{
            // AddFileToList decides from the full remote path whether the file is kept; rejected
            // files also skip the throttle counter.
            if (AddFileToList(tFTPItem.FullName))
            {
                ClassFTPFileEntry tListFvwItem = new ClassFTPFileEntry();
                tListFvwItem.FilePath = tFTPItem.FullName;
                tListFvwItem.FileName = tFTPItem.Name;
                // Length is the size in bytes, stored as text.
                tListFvwItem.FileSize = tFTPItem.Length.ToString();
                tListFvwItem.FileDate = tFTPItem.LastWriteTime.ToString(CLASSFTP_DATETIME_FORMAT);
                tListFvwItem.RelativePath = GetRelativePath(tFTPItem.FullName, m_sStartFolder);
                tListFvwItem.IsFolder = false;
                m_tlFiles.Add(tListFvwItem);

                // The counter is not reset when a scan starts, so it carries over between scans. A
                // pause of CLASSFTP_SLEEP_INTERVAL follows every CLASSFTP_SLEEP_COUNT + 1 added
                // files.
                m_iSleepCount++;
                if (m_iSleepCount > CLASSFTP_SLEEP_COUNT)
                {
                    m_iSleepCount = 0;

                    // Improve UI responsiveness -> High CPU usage
                    System.Threading.Thread.Sleep(CLASSFTP_SLEEP_INTERVAL);
                }
            }
		}

		public String GetServerInformation()
		{
			String sResult = "";

			// Empty unless a session is live.
			if ((m_tFTPClient == null) || (m_tFTPClient.IsConnected == false))
			{
				return sResult;
			}

            sResult += "Host: " + m_tFTPSettings.FTPServer + ", Port: " + m_tFTPSettings.FTPPort.ToString() + CLASSFTP_LINEFFED;
            sResult += "User: " + m_tFTPSettings.FTPUser + CLASSFTP_LINEFFED;
            // Host, port and user come from the stored settings, and only the version string is
            // read from the live connection; the last line has no line feed.
            sResult += "Server Version: " + m_tFTPClient.ConnectionInfo.ServerVersion;
			return sResult;
		}

		public void GetFTPSettings(ref ClassFTPSettings tFTPSettings)
		{
			if (tFTPSettings == null)
			{
				return;
			}

            tFTPSettings.FTPServer = m_tFTPSettings.FTPServer;
            tFTPSettings.FTPUser = m_tFTPSettings.FTPUser;
            tFTPSettings.FTPPassword = m_tFTPSettings.FTPPassword;
            tFTPSettings.FTPPort = m_tFTPSettings.FTPPort;

			// These fixed values describe this SFTP implementation: the FTP encryption, SSL and
			// data connection options do not apply, auto connect is reported off, and FTPUseSFTP
			// marks the connection type.
			tFTPSettings.FTPEncrytionMode = FtpEncryptionMode.None;
			tFTPSettings.FTPSslProtocols = SslProtocols.None;
			tFTPSettings.FTPDataConnectionType = FtpDataConnectionType.AutoPassive;
			tFTPSettings.FTPEncoding = m_sCharset;
			tFTPSettings.FTPAutoConnect = false;
			tFTPSettings.FTPUseSFTP = true;
		}

		public void SetFTPSettings(ClassFTPSettings tFTPSettings)
		{
			if (tFTPSettings == null)
			{
				return;
			}

			// Only the stored copy changes and no client is built, so a connection uses these
			// values only after SetFTPConnectionParameters is called with them.
			m_tFTPSettings.FTPServer = tFTPSettings.FTPServer;
			m_tFTPSettings.FTPUser = tFTPSettings.FTPUser;
			m_tFTPSettings.FTPPassword = tFTPSettings.FTPPassword;
			m_tFTPSettings.FTPPort = tFTPSettings.FTPPort;

			// Not supported
			m_bFTPAutoConnect = false;
		}
	}
}
