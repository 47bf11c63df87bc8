/*
 * Wraps one FluentFTP client behind the base class's delegate interface, covering charset
 * handling, connecting, single-file and folder commands, and a background listing of a remote
 * folder tree. The constructor binds each base delegate to a method here, so callers reach the
 * client through those delegates. Most file commands follow one pattern: return a neutral value if
 * there is no client, reconnect through RefreshFTPConnection if the session dropped, run the
 * FluentFTP call, and turn any exception into false, 0, "" or null. Scanning shares state with a
 * worker thread. StartScanning resets m_tlFiles and the counters, then starts StartProcessing,
 * which walks folders through ProcessFTPListing and checks m_bStopProcessing after each listed
 * item. Host, user, password and port are written both to the client and to m_tFTPSettings, which
 * GetFTPSettings reads back.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using FluentFTP;
//*******************************************************************************
///
/// FTP command interface using FluentFTP, which supports FTPS (FTP over SSL/TLS)
/// 
//*******************************************************************************
namespace FTP
{
    /// <summary>
    /// Every connection setting, the encoding and the scan thread act on the single FtpClient that
    /// the constructor creates.
    /// </summary>
    public class ClassFTP : ClassFTPBase
    {
        /// <summary>
        /// Assigned only in the constructor, but most methods still test it for null before use and
        /// return their neutral value if it is missing.
        /// </summary>
        public FtpClient m_tFTPClient;
        /// <summary>
        /// Encoding.GetEncoding throws for an unknown charset name, so a bad sCharset makes
        /// construction fail instead of leaving an empty value as SetCharset does.
        /// </summary>
        public ClassFTP(string sCharset): base(sCharset)
        {
            //
            // Create FTP client
            //
            m_tFTPClient = new FtpClient();

            //
            // Set encoding
            m_tFTPClient.Encoding = Encoding.GetEncoding(sCharset);
            //
            // Setup delegates
            //
            SetCharsetDelg = new SetCharsetBase(SetCharset);
            GetCharsetDelg = new GetCharsetBase(GetCharset);
            SetClientCharsetDelg = new SetClientCharsetBase(SetClientCharset);
            StartScanningDelg = new StartScanningBase(StartScanning);
            StopScanningDelg = new StopScanningBase(StopScanning);
            IsScanningDelg = new IsScanningBase(IsScanning);

            // RefreshFTPConnection and GetFileDate are public but get no delegate here, so they
            // can only be called on the class directly.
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
            // These return the FluentFTP stream as is. GetReply is bound next to them so a caller
            // can read the server's reply after finishing with a stream.
            OpenWriteDelg = new OpenWriteBase(OpenWrite);
            OpenReadDelg = new OpenReadBase(OpenRead);
            GetReplyDelg = new GetReplyBase(GetReply);
            GetFTPSettingsDelg = new GetFTPSettingsBase(GetFTPSettings);
            SetFTPSettingsDelg = new SetFTPSettingsBase(SetFTPSettings);
        }
        //*******************************************************************************
        ///
        /// Charsets
        ///
        //*******************************************************************************
        //
        // SetCharset
        //
        public void SetCharset(string sCharset)
        {
            // GetEncoding runs only to test the name, and its result is thrown away. m_sCharset is
            // the only thing changed, and the client's encoding stays as it was; SetClientCharset
            // changes that. If the name is unknown, the stored value becomes empty rather than
            // keeping the old one.
            try
            {
                Encoding.GetEncoding(sCharset);
               m_sCharset = sCharset;
            }
            catch (Exception)
            {
                //
                // Invalid charset, discard
                //
                m_sCharset = "";
            }
        }
        //
        // GetCharset
        //
        public string GetCharset()
        {
            return m_sCharset;
        }
        //
        // Set FTP client back end charset
        //
        public void SetClientCharset(string sCharset)
        {
            // There is no try here, so an unknown charset name throws out of this method, unlike
            // in SetCharset.
            if (m_tFTPClient != null)
            {
                m_tFTPClient.Encoding = Encoding.GetEncoding(sCharset);
            }
        }                  
        //*******************************************************************************
        ///
        /// Nagivating. Opening folders, counting files etc.
        ///
        //*******************************************************************************     
        //
        // OpenFTPConnection
        //
        public bool OpenFTPConnection(string sServer, string sUser, string sPassword, int iPort)
        {
            // Host, credentials and port are applied first so the parameterless overload connects
            // with them. The only way this step fails is a missing client, and in that case no
            // connect is attempted.
            if (!SetFTPConnectionParameters(sServer, sUser, sPassword, iPort))
            {
                return false;
            }
            return OpenFTPConnection();
        }
        //
        // OpenFTPConnection
        //
        public bool OpenFTPConnection()
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                // An open session is dropped first so the new connection picks up the current
                // Host, Port and Credentials.
                if (m_tFTPClient.IsConnected)
                {
                    m_tFTPClient.Disconnect();
                }

                // With auto-connect set, FluentFTP's AutoConnect tries connection profiles on its
                // own. Otherwise Connect uses the client settings exactly as they are.
                if (!m_bFTPAutoConnect)
                {
                    m_tFTPClient.Connect();
                }
                else
                {
                    m_tFTPClient.AutoConnect();
                }

                // The flag is cleared after one successful auto-connect. Later calls, and
                // RefreshFTPConnection, then use plain Connect with whatever settings AutoConnect
                // left on the client, and GetFTPSettings reports FTPAutoConnect as false.
                if (IsConnected() && m_bFTPAutoConnect)
                {
                    m_bFTPAutoConnect = false;
                }
            }
            catch (Exception)
            {
                // Disconnect here leaves the client closed after a failed Connect or AutoConnect,
                // so IsConnected reports false before the method returns false.
                m_tFTPClient.Disconnect();
                return false;
            }
            return true;
        }
        //
        // SetFTPConnectionParameters
        //
        public bool SetFTPConnectionParameters(string sServer, string sUser, string sPassword, int iPort)
        {
            // A missing client is the only failure. Values are not checked, so an empty host or
            // port 0 is stored as given and only fails later, at connect time.
            if (m_tFTPClient == null)
            {
                return false;
            }
            m_tFTPClient.Host = sServer;
            // This replaces the whole credential object, whereas SetFTPSettings edits the fields
            // of the existing one.
            m_tFTPClient.Credentials = new NetworkCredential(sUser, sPassword);
            m_tFTPClient.Port = iPort;

            //
            // Save FTP settings
            //
            m_tFTPSettings.FTPServer = sServer;
            // m_tFTPSettings keeps a copy of what was applied so that GetFTPSettings can return
            // server, user, password and port.
            m_tFTPSettings.FTPUser = sUser;
            m_tFTPSettings.FTPPassword = sPassword;
            m_tFTPSettings.FTPPort = iPort;
            return true;
        }
        //
        // RefreshFTPConnection
        //
        public bool RefreshFTPConnection()
        {
            // The file commands call this to reopen a dropped session. It returns true at once if
            // the client is still connected. It always calls Connect and never AutoConnect,
            // whatever m_bFTPAutoConnect holds.
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }
                if (m_tFTPClient.IsConnected)
                {
                    return true;
                }
                m_tFTPClient.Connect();
            }
            catch (Exception)
            {
                m_tFTPClient.Disconnect();
                return false;
            }
            return true;
        }
        //
        // CloseFTPConnection
        //
        public bool CloseFTPConnection()
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                // False is returned when there was no open session, so false here does not always
                // mean that Disconnect failed.
                if (!m_tFTPClient.IsConnected)
                {
                    return false;
                }

                m_tFTPClient.Disconnect();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
        // IsConnected
        //
        public bool IsConnected()
        {
            if (m_tFTPClient == null)
            {
                return false;
            }
            return m_tFTPClient.IsConnected;
        }
        //*******************************************************************************
        ///
        /// Get different properties from the FTP file:
        /// 
        /// GetFileSize, GetFileSizeKB(), GetFileDate()
        /// 
        //*******************************************************************************
        //
        // GetFileSize
        //
        public long GetFileSize(string sFileName)
        {
            // A missing client, a failed reconnect and any exception all give 0, the same value as
            // an empty file.
            long lSize = 0;
            try
            {
                if (m_tFTPClient == null)
                {
                    return 0;
                }

                // This reconnect-before-command step appears in each file and folder command
                // below. It reopens the session with the settings already on the client.
                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return 0;
                    }
                }

                lSize = m_tFTPClient.GetFileSize(sFileName);
            }
            catch(Exception)
            {
                return 0;
            }
            return lSize;
        }
        //
        // GetFileSizeKB
        //
        public float GetFileSizeKB(string sFileName)
        {
            float fSize = 0;
            try
            {
                // Both operands are cast to float, so a size smaller than one CLASSFTP_FILESIZE_KB
                // unit gives a fraction instead of the 0 that integer division would give.
                // GetFileSize already catches its own errors and returns 0, which makes the result
                // here 0 as well.
                fSize = (float)GetFileSize(sFileName) / (float)CLASSFTP_FILESIZE_KB;
            }
            catch (Exception)
            {
                return 0;
            }
            return fSize;
        }
        //
        // GetFileDate
        //
        public string GetFileDate(string sFileName)
        {
            // Any failure, including no client or a failed reconnect, gives an empty string
            // instead of a date.
            string sTime = "";

            try
            {
                if (m_tFTPClient == null)
                {
                    return "";
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return "";
                    }
                }

                DateTime tFileTime;
                // The time as the server reports it.
                tFileTime = m_tFTPClient.GetModifiedTime(sFileName);
                // CLASSFTP_DATETIME_FORMAT is also used for the FileDate of scanned entries, so
                // dates from this method and from a scan share one text form.
                sTime = tFileTime.ToString(CLASSFTP_DATETIME_FORMAT);
            }
            catch (Exception)
            {
                return "";
            }
            return sTime;
        }
        //
        // OpenWrite
        //
        public Stream OpenWrite(string sFileName)
        {
            // There is no null or reconnect step here. A missing client or a closed session goes
            // to the catch and gives null. The caller owns the returned stream and must close it.
            try
            {
                return m_tFTPClient.OpenWrite(sFileName);
            }
            catch (Exception)
            {
                return null;
            }
        }
        //
        // OpenRead
        //
        public Stream OpenRead(string sFileName)
        {
            try
            {
                // This has the same contract as OpenWrite: null on any exception, otherwise a
                // stream the caller must close.
                return m_tFTPClient.OpenRead(sFileName);
            }
            catch (Exception)
            {
                return null;
            }
        }
        //
        // GetReply
        //
        public void GetReply()
        {
            // The reply is read and then discarded, and any exception is swallowed, so the caller
            // gets no result.
            try
            {
                m_tFTPClient.GetReply();
            }
            catch (Exception)
            {

            }
        }
        //*******************************************************************************
        ///
        /// RenameFile, FileExists
        ///
        //*******************************************************************************
        //
        // RenameFile
        //
        public bool RenameFile(string sOldName, string sNewName)
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }

                // Any exception from Rename, such as a server refusal, is turned into false by the
                // catch below.
                m_tFTPClient.Rename(sOldName, sNewName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
        // DeleteFile
        //
        public bool DeleteFile(string sFileName)
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }
                // True only means Delete returned without an exception; nothing is checked
                // afterwards.
                m_tFTPClient.DeleteFile(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
        // FileExists
        //
        public bool FileExists(string sFileName)
        {
            bool bExists = false;
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }

                // False covers both a missing file and any error on the way, so the two cannot be
                // told apart from the result.
                bExists = m_tFTPClient.FileExists(sFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return bExists;
        }
        //
        // CreateDirectory
        //
        public bool CreateDirectory(string sFolder)
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }

                // As in the other commands, any exception from the client becomes false.
                m_tFTPClient.CreateDirectory(sFolder);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
        // DeleteDirectory
        //
        public bool DeleteDirectory(string sFolder)
        {
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }
                // A missing client, a failed reconnect and any server error all give false.
                m_tFTPClient.DeleteDirectory(sFolder);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        //
        // DirectoryExists
        //
        public bool DirectoryExists(string sFolder)
        {
            bool bExists = false;
            try
            {
                if (m_tFTPClient == null)
                {
                    return false;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return false;
                    }
                }

                // False means either that the folder is missing or that the check itself failed.
                bExists = m_tFTPClient.DirectoryExists(sFolder);
            }
            catch (Exception)
            {
                return false;
            }
            return bExists;
        }
        //*******************************************************************************
        ///
        /// Get list of files in bacjup computers FTP directory.
        /// Executed in background by a thread, safe for GUI
        /// 
        /// Recursive subfolder search is used always when m_bSearchSubFolders == true
        /// 
        //*******************************************************************************
        //
        // StartScanning
        //
        public bool StartScanning(string sFolder)
        {
            // The stop flag is reset before the thread starts. A flag still true from an earlier
            // StopScanning would make ProcessFTPListing return after the first listed item.
            try
            {
                //
                // Don't stop
                //
                m_bStopProcessing = false;

                //
                // Clean up thread if it still exists
                //
                if (m_tThread != null)
                {
                    if (m_tThread.IsAlive)
                    {
                        // On .NET Framework, Abort raises ThreadAbortException in the scan thread.
                        // The catch in ProcessFTPListing cannot stop it, because it is raised
                        // again at the end of that catch. The thread is waited for, so it adds
                        // nothing to the list cleared below.
                        m_tThread.Abort();
                        m_tThread.Join();
                    }
                    m_tThread = null;
                }

                //
                // Save start folders
                //
                m_sStartFolder = sFolder;

                //
                // Clear list
                //
                m_tlFiles.Clear();
                // The counters are reset together with the list, so the sleep pacing in
                // ProcessAddFile starts from zero for each scan.
                m_iCurrentCount = 0;

                m_iSleepCount = 0;

                //
                // Start background thread
                //
                m_tThread = new Thread(new ThreadStart(StartProcessing));
                // The call returns as soon as the thread starts. m_tlFiles then grows on that
                // thread, and IsScanning reports when the walk has ended.
                m_tThread.Start();
            }
            catch (Exception)
            {
                //
                // Error
                //
                return false;
            }
            return true;
        }
        //
        // StopScanning
        //
        public bool StopScanning()
        {
            // StopScanning polls every 100 ms. Once more than 20 polls have passed (about 2.1
            // seconds, at iCount 21), Abort is called on each later poll until the thread is gone.
            // This covers a thread blocked inside GetListing, which only checks the flag between
            // items.
            int iCount = 0;
            try
            {
                //
                // Stop processing
                //
                m_bStopProcessing = true;
                if (m_tThread != null)
                {
                    if (m_tThread.IsAlive)
                    {
                        while (m_tThread.IsAlive)
                        {
                            Thread.Sleep(100);
                            iCount++;

                            //
                            // Abort thread
                            //
                            if (iCount > 20)
                            {
                                m_tThread.Abort();
                            }
                        }
                    }
                }
                // The reference is cleared even when no thread was running, so IsScanning returns
                // false afterwards.
                m_tThread = null;
            }
            catch (Exception)
            {
                //
                // Error
                //
                return false;
            }
            return true;
        }
        //
        // IsScanning
        //
        public bool IsScanning()
        {
            // This only reflects the worker thread's state. It does not say whether the scan
            // finished normally, was stopped, or ended on a listing error.
            if (m_tThread != null)
            {
                return m_tThread.IsAlive;
            }
            return false;
        }
        //
        // StartProcessing
        //
        private void StartProcessing()
        {
            //
            // Check if extended searching is used
            //
            m_bExtendedCompare = false;
            // m_bExtendedCompare is reset for each scan. It becomes true when the first allowed
            // extension that contains m_sPathSeparator is found, and the loop stops there. With an
            // empty list it stays false.
            for (int iIndex = 0; iIndex < m_slAllowedExtensions.Count; iIndex++)
            {
                if (m_slAllowedExtensions[iIndex].Contains(m_sPathSeparator))
                {
                    m_bExtendedCompare = true;
                    break;
                }
            }
            //
            // Start from the specified folder
            //
            ProcessFTPListing(m_sStartFolder);
        }
        //
        // ProcessFTPListing
        //
        private void ProcessFTPListing(string sStartFolder)
        {
            // Recursion goes one level deeper per subfolder. An exception in one level only ends
            // that level; the caller's loop goes on with its next item. A stop request returns
            // from the inner level, and each outer level then returns at its own flag check.
            try
            {
                if (m_tFTPClient == null)
                {
                    return;
                }

                if (!m_tFTPClient.IsConnected)
                {
                    if (!RefreshFTPConnection())
                    {
                        return;
                    }
                }
                // SizeModify asks FluentFTP to fill Size and Modified for each item.
                // ProcessAddFile and ProcessAddDirectory copy these values into the entries.
                FtpListItem[] fileListItems = m_tFTPClient.GetListing(sStartFolder, FtpListOption.SizeModify);
                foreach (FtpListItem tFTPItem in fileListItems)
                {
                    // Items that are neither File nor Directory, such as links, add nothing and
                    // are not descended into.
                    switch (tFTPItem.Type)
                    {
                        case FtpFileSystemObjectType.File:
                            {
                                ProcessAddFile(tFTPItem);
                            }
                            break;
                        case FtpFileSystemObjectType.Directory:
                            {
                                // The folder's own entry, when directories are included, is added
                                // before the walk into it, so it comes before its contents in
                                // m_tlFiles.
                                ProcessAddDirectory(tFTPItem);

                                //
                                // Check if subfolders must also be searched
                                //
                                if (m_bSearchSubFolders)
                                {
                                    ProcessFTPListing(tFTPItem.FullName);
                                }
                            }
                            break;
                    }
                    // The flag is checked only here, after a whole item, including a full
                    // subfolder walk, has been handled. A stop request therefore takes effect at
                    // the next item boundary.
                    if (m_bStopProcessing)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                //
                // Error listing file system
                //
            }
        }
        //
        // ProcessAddDirectory
        //
        private void ProcessAddDirectory(FtpListItem tFTPItem)
        {
            //
            // Check if directory should be added to list
            //
            if (m_bIncludeDirectories)
            {
                // Folder entries get no FileSize and no RelativePath; only path, name, date and
                // IsFolder are set.
                ClassFTPFileEntry tFTPEntry = new ClassFTPFileEntry();
                tFTPEntry.FilePath = tFTPItem.FullName;
                tFTPEntry.FileName = tFTPItem.Name;
                tFTPEntry.FileDate = tFTPItem.Modified.ToString(CLASSFTP_DATETIME_FORMAT);
                tFTPEntry.IsFolder = true;

                //
                // Add entry
                //
                m_tlFiles.Add(tFTPEntry);
            }
        }
        //
        // ProcessAddFile
        //
        private void ProcessAddFile(FtpListItem tFTPItem)
        {
            //
            // Add file to list
            //
            if (AddFileToList(tFTPItem.FullName))
            {
                
                // This entry is created only when AddFileToList accepts the full path. Rejected
                // files are left out and do not count toward the sleep pacing.
                ClassFTPFileEntry tFTPEntry = new ClassFTPFileEntry();
                tFTPEntry.FilePath = tFTPItem.FullName;
                tFTPEntry.FileName = tFTPItem.Name;
                // The size is stored as text, exactly as the listing returned it.
                tFTPEntry.FileSize = tFTPItem.Size.ToString();
                tFTPEntry.FileDate = tFTPItem.Modified.ToString(CLASSFTP_DATETIME_FORMAT);
                // The start folder of the whole scan is passed, not the folder being listed, so
                // files found in nested folders are measured from the same root.
                tFTPEntry.RelativePath = GetRelativePath(tFTPItem.FullName, m_sStartFolder);
                tFTPEntry.IsFolder = false;

                //
                // Add entry
                //
                m_tlFiles.Add(tFTPEntry);

                //
                // Sleep for a sort while if needed
                //
                m_iSleepCount++;
                // m_iSleepCount runs across folders within one scan. After more than
                // CLASSFTP_SLEEP_COUNT accepted files the thread pauses for
                // CLASSFTP_SLEEP_INTERVAL and the count starts again at 0.
                if (m_iSleepCount > CLASSFTP_SLEEP_COUNT)
                {
                    m_iSleepCount = 0;
                    System.Threading.Thread.Sleep(CLASSFTP_SLEEP_INTERVAL);
                }
            }
        }
        //
        // GetServerInformation
        //
        public string GetServerInformation()
        {
            string sInfo = "";
            // This returns "" when not connected. Otherwise it builds six lines joined by
            // CLASSFTP_LINEFFED, with no separator after the last (encoding) line.
            if (!m_tFTPClient.IsConnected)
            {
                return "";
            }
            sInfo += "Host: " + m_tFTPClient.Host + ", Port: " + m_tFTPClient.Port.ToString() + CLASSFTP_LINEFFED;
            sInfo += "User: " + m_tFTPClient.Credentials.UserName + CLASSFTP_LINEFFED;
            sInfo += "System type: " + m_tFTPClient.SystemType + CLASSFTP_LINEFFED;
            sInfo += "Server OS: " + m_tFTPClient.ServerOS.ToString() + ", Server type: " + m_tFTPClient.ServerType.ToString() + CLASSFTP_LINEFFED;
            sInfo += "Encryption: " + m_tFTPClient.EncryptionMode.ToString() + ", SslProctocols: " + m_tFTPClient.SslProtocols.ToString() + CLASSFTP_LINEFFED;
            sInfo += "DataConnectionType: " + m_tFTPClient.DataConnectionType.ToString() + ", Encoding: " + m_tFTPClient.Encoding.ToString();

            return sInfo;
        }
        //
        // GetFTPSettings
        //
        public void GetFTPSettings(ref ClassFTPSettings tFTPSettings)
        {
            // Server, user, password and port are copied from the stored m_tFTPSettings.
            // Encryption mode, SSL protocols, data connection type and encoding are read live from
            // the client. FTPUseSFTP is set to false every time this method runs.
            if (tFTPSettings == null)
            {
                return;
            }

            //
            // Get params
            //
            tFTPSettings.FTPServer = m_tFTPSettings.FTPServer;
            tFTPSettings.FTPUser = m_tFTPSettings.FTPUser;
            tFTPSettings.FTPPassword = m_tFTPSettings.FTPPassword;
            tFTPSettings.FTPPort = m_tFTPSettings.FTPPort;
            tFTPSettings.FTPEncrytionMode = m_tFTPClient.EncryptionMode;
            tFTPSettings.FTPSslProtocols = m_tFTPClient.SslProtocols;
            tFTPSettings.FTPDataConnectionType = m_tFTPClient.DataConnectionType;
            // WebName gives the encoding's registered name, which SetFTPSettings can pass back to
            // GetEncoding.
            tFTPSettings.FTPEncoding = m_tFTPClient.Encoding.WebName;
            tFTPSettings.FTPAutoConnect = m_bFTPAutoConnect;
            tFTPSettings.FTPUseSFTP = false;
            return;
        }
        //
        // SetFTPSettings
        //
        public void SetFTPSettings(ClassFTPSettings tFTPSettings)
        {
            // Settings are applied to the client in order. If GetEncoding throws on an unknown
            // name, the values set before it stay on the client, while the auto-connect flag and
            // the stored copy below are not updated.
            if (tFTPSettings == null)
            {
                return;
            }

            //
            // Set params
            // 
            m_tFTPClient.Host = tFTPSettings.FTPServer;
            m_tFTPClient.Credentials.UserName = tFTPSettings.FTPUser;
            m_tFTPClient.Credentials.Password = tFTPSettings.FTPPassword;
            m_tFTPClient.Port = tFTPSettings.FTPPort;
            m_tFTPClient.EncryptionMode = tFTPSettings.FTPEncrytionMode;
            m_tFTPClient.SslProtocols = tFTPSettings.FTPSslProtocols;
            m_tFTPClient.DataConnectionType = tFTPSettings.FTPDataConnectionType;
            // An empty name keeps the client's current encoding.
            if (tFTPSettings.FTPEncoding != "")
            {
                m_tFTPClient.Encoding = Encoding.GetEncoding(tFTPSettings.FTPEncoding);
            }
            // If this sets auto-connect, OpenFTPConnection clears it again after its first
            // successful auto-connect.
            m_bFTPAutoConnect = tFTPSettings.FTPAutoConnect;

            //
            // Save FTP settings
            //
            m_tFTPSettings.FTPServer = tFTPSettings.FTPServer;
            // Only server, user, password and port are copied into m_tFTPSettings. The other
            // values exist only on the client, which is where GetFTPSettings reads them.
            m_tFTPSettings.FTPUser = tFTPSettings.FTPUser;
            m_tFTPSettings.FTPPassword = tFTPSettings.FTPPassword;
            m_tFTPSettings.FTPPort = tFTPSettings.FTPPort;
            return;
        }
    }
}
