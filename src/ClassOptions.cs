/*
 * Holds the program's settings with their defaults, and shared helpers for home folders, the log,
 * temporary files, DPI scaling, fonts, charsets and list views. The constructor sets every
 * default. LoadIniFile then overwrites only the keys it finds and can parse, and SaveIniFile
 * writes all of them back as key=value lines. Both use m_sCharsetInternal. InitHomeFolders fills
 * m_sHomeBase and m_sAppDir, which start empty. The log helpers act only while m_bEnableLog is set
 * and hand text to ClassLogFile, which writes to m_sLogFile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FTP
{
	/// <summary>
	/// Program settings (kept as key=value lines in the ini file), home folders, log, temporary
	/// files and the list helpers shared by the forms.
	/// </summary>
	public class ClassOptions
	{
		public static string FTP_TITLE = "FTP";
		public static string FTP_EXTENSION = ".aftps";
		public static string FTP_FILE = "FTP.ini";
		public static string FTP_LOGPATH = "Log";
		public static string FTP_LOGFILE = "FTP.log";
		public static string FTP_LICENSE_FILE = "License.txt";
		public static string FTP_README_FILE = "ReadMe.txt";
		public static string FTP_TEMPFILE_PREFIX = "~ftptemp_";
		/// <summary>
		/// Format of the date prefix in log lines, and the exact format ClassItemCompare parses,
		/// with the invariant culture, when sorting the date column.
		/// </summary>
		public static string FTP_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
		public static string FTP_LINEFEED = Environment.NewLine;
		public static string FTP_VERSION_CHECK_WEBLINK = "https://example.com/";
		public static string FTP_VERSION_CHECK = "ftp-version";

		public static int FTP_MAX_RECENT = 10;
		public static int FTP_SLEEP_INTERVAL = 500;
		public static int FTP_DEF_DPI = 96;

		/// <summary>
		/// ClassItemCompare compares FTP_COLUMN_SIZE as numbers and FTP_COLUMN_DATE as dates, and
		/// falls back to FTP_COLUMN_NAME when two values are equal.
		/// </summary>
		public static int FTP_COLUMN_NAME = 0;
		public static int FTP_COLUMN_TYPE = 1;
		public static int FTP_COLUMN_SIZE = 2;
		public static int FTP_COLUMN_DATE = 3;
		public static int FTP_COLUMN_PATH = 4;
		public static int FTP_COLUMN_COUNT = 5;

		/// <summary>
		/// ClassItemCompare treats an item with FTP_IMAGEINDEX_FOLDER as a folder when folders are
		/// kept before files.
		/// </summary>
		public static int FTP_IMAGEINDEX_FILE = 0;
		public static int FTP_IMAGEINDEX_FOLDER = 1;

		public static string LANGUAGE_FILE = "languages.ini";
		public static string LANGUAGE_DEFAULT = "LanguageDefault";
		public static string LANGUAGE_NAME = "LanguageName";
		public static string LANGUAGE_FILENAME = "LanguageFile";

		public string[] m_saArgs;
		/// <summary>
		/// The constructor and LoadIniFile fill all FTP_MAX_RECENT slots, with "" for unused ones,
		/// and SaveIniFile writes each slot as a RecentFileN line.
		/// </summary>
		public string[] m_saRecentFiles;

		public string m_sHomeBase;
		public string m_sAppDir;
		public string m_sPathSeparator;
		public string m_sIniFile;
		public string m_sLogFile;
		public string m_sLicenseFile;
		public string m_sReadMeFile;
		public string m_sLanguagesFile;
		public string m_sLanguageFile;
		public string m_sLanguageName;
		/// <summary>
		/// m_sCharsetInternal is the encoding the ini file itself is read and written with;
		/// m_sCharset is only stored and reloaded here.
		/// </summary>
		public string m_sCharset;
		public string m_sCharsetInternal;
		public string m_sFTPPathSeparator;
		public string m_sLocalStartupFolder;
		public string m_sRemoteStartupFolder;
		public string m_sFileExtensions;
		public string m_sFontName;
		public float m_fFontSize;

		public int m_iDefaultPort;
		public int m_iTransferBlockSize;
		public int m_iShredIterations;
		/// <summary>
		/// Uses the ClassItemCompare.ColumnToSortOrder encoding: column index + 1, plus
		/// ITEMCOMPARE_SORTORDER_IMAGEINDEX for folders first, negated for descending, with 0
		/// meaning unsorted.
		/// </summary>
		public int m_iLocalSortOrder;
		public int m_iRemoteSortOrder;

		public bool m_bAllowMultipleWindows;
		public bool m_bArchiveLog;
		public bool m_bEnableLog;
		public bool m_bAutoConnectList;
		public bool m_bAutomaticSort;
		public bool m_bConfirmChanges;
		public bool m_bDeactivateRecent;
		public bool m_bScrollToLast;
		public bool m_bShowTabfolders;
		public bool m_bUseBuildInFont;
		public bool m_bUseFontSettings;
		public bool m_bVerticalLayout;
		public bool m_bNoIniLanguageName;

		public Font m_tFont;
		public ClassFormColors m_tFormColors;
		public ClassLogFile m_tLogFile;
		public ClassWindowPosition m_tWindowPos;

		private List<string> m_slTempFiles;
		/// <summary>
		/// Stays 0 until CalcDPIValue first measures the screen; after that the cached value is
		/// reused.
		/// </summary>
		private int m_iDPIValue;

		public ClassOptions()
		{
			// Element 0 is the program's own path, as Environment.GetCommandLineArgs returns it.
			m_saArgs = Environment.GetCommandLineArgs();
			m_saRecentFiles = new string[FTP_MAX_RECENT];
			for (int i = 0; i < FTP_MAX_RECENT; i++)
			{
				m_saRecentFiles[i] = "";
			}

			m_sHomeBase = "";
			m_sAppDir = "";
			m_sPathSeparator = Path.DirectorySeparatorChar.ToString();
			m_sIniFile = "";
			m_sLogFile = "";
			m_sLicenseFile = "";
			m_sReadMeFile = "";
			m_sLanguagesFile = "";
			m_sLanguageFile = "";
			m_sLanguageName = "";
			m_sCharset = "utf-8";
			m_sCharsetInternal = "utf-8";
			m_sFTPPathSeparator = ClassFTPBase.CLASSFTP_PATHSEPARATOR_DEF;
			m_sLocalStartupFolder = "";
			m_sRemoteStartupFolder = "";
			m_sFileExtensions = ClassFTPBase.CLASSFTP_EXTENSION_ALL;
			m_sFontName = "";
			m_fFontSize = 9f;

			m_iDefaultPort = ClassFTPBase.CLASSFTP_PORT_DEF;
			m_iTransferBlockSize = ClassFTPBase.CLASSFTP_TRANSFERBLOCK_SIZE;
			m_iShredIterations = ClassFTPBase.CLASSFTP_SHREDITERATIONS_DEF;
			// By name, ascending, folders first
			m_iLocalSortOrder = FTP_COLUMN_NAME + 1 + ClassItemCompare.ITEMCOMPARE_SORTORDER_IMAGEINDEX;
			// Both lists start at 101 (column 0 + 1 + 100). SortListViewBySortOrder decodes this
			// as index 101 % 100 - 1 = 0, ascending, with IncludeImageIndex set.
			m_iRemoteSortOrder = m_iLocalSortOrder;

			m_bAllowMultipleWindows = true;
			m_bArchiveLog = false;
			m_bEnableLog = false;
			m_bAutoConnectList = true;
			m_bAutomaticSort = true;
			m_bConfirmChanges = true;
			m_bDeactivateRecent = false;
			m_bScrollToLast = false;
			m_bShowTabfolders = true;
			m_bUseBuildInFont = false;
			m_bUseFontSettings = false;
			m_bVerticalLayout = true;
			m_bNoIniLanguageName = false;

			m_tFont = SystemFonts.IconTitleFont;
			m_tFormColors = new ClassFormColors();
			// ClassLogFile keeps this instance and reads m_sLogFile on every call, so a later
			// change of the path takes effect without a new ClassLogFile.
			m_tLogFile = new ClassLogFile(this);
			m_tWindowPos = new ClassWindowPosition();

			m_slTempFiles = new List<string>();
			m_iDPIValue = 0;
		}

		/// <summary>
		/// m_sHomeBase: the program's folder; m_sAppDir: the per-user folder for the ini file, log
		/// and temporary files, created when missing and bCreateAppDir is set.
		/// </summary>
		public void InitHomeFolders(bool bCreateAppDir)
		{
			// AddPathSeparator appends a separator only when one is missing, so both folders can
			// be joined with a file name by plain concatenation.
			m_sHomeBase = AddPathSeparator(AppDomain.CurrentDomain.BaseDirectory);
			m_sAppDir = AddPathSeparator(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FTP_TITLE));
			try
			{
				if (bCreateAppDir && !Directory.Exists(m_sAppDir))
				{
					// Errors are ignored, so the folder may still be missing after this call.
					Directory.CreateDirectory(m_sAppDir);
				}
			}
			catch (Exception)
			{
			}
		}

		public string AddPathSeparator(string sFolder)
		{
			// An empty string stays empty rather than becoming a lone separator. "C:\Data" becomes
			// "C:\Data\", while "C:\Data\" is returned unchanged.
			if (sFolder == "" || sFolder.EndsWith(m_sPathSeparator))
			{
				return sFolder;
			}
			return sFolder + m_sPathSeparator;
		}

		#region Ini file

		public bool LoadIniFile(string sFile)
		{
			// Keys are compared ignoring case, and the file is read with m_sCharsetInternal, not
			// with the user-set m_sCharset.
			ClassInit tIni = new ClassInit(false, m_sCharsetInternal);

			// When the file is missing or unreadable, no field changes, so the current values stay
			// in place.
			if (!tIni.LoadFromFile(sFile, true))
			{
				return false;
			}

			// Each call passes the current value as the default, so an absent key keeps it. A key
			// that is present with an empty value yields "".
			m_sLanguageName = tIni.EntryGetString("LanguageName", m_sLanguageName);
			m_sLanguageFile = tIni.EntryGetString("LanguageFile", m_sLanguageFile);
			m_sCharset = tIni.EntryGetString("Charset", m_sCharset);
			m_sFTPPathSeparator = tIni.EntryGetString("FTPPathSeparator", m_sFTPPathSeparator);
			m_sLocalStartupFolder = tIni.EntryGetString("LocalStartupFolder", m_sLocalStartupFolder);
			m_sRemoteStartupFolder = tIni.EntryGetString("RemoteStartupFolder", m_sRemoteStartupFolder);
			m_sFileExtensions = tIni.EntryGetString("FileExtensions", m_sFileExtensions);
			m_sFontName = tIni.EntryGetString("FontName", m_sFontName);
			float fFontSize;
			// Parsed with the invariant culture to match SaveIniFile, so "9.5" reads back the same
			// where the decimal separator is a comma. Unparsable text leaves m_fFontSize
			// unchanged.
			if (float.TryParse(tIni.EntryGetString("FontSize", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out fFontSize))
			{
				m_fFontSize = fFontSize;
			}

			// A key that is missing or does not parse keeps the current value; for example,
			// DefaultPort=abc keeps the previous port.
			m_iDefaultPort = IniGetInt(tIni, "DefaultPort", m_iDefaultPort);
			m_iTransferBlockSize = IniGetInt(tIni, "TransferBlockSize", m_iTransferBlockSize);
			m_iShredIterations = IniGetInt(tIni, "ShredIterations", m_iShredIterations);
			m_iLocalSortOrder = IniGetInt(tIni, "LocalSortOrder", m_iLocalSortOrder);
			m_iRemoteSortOrder = IniGetInt(tIni, "RemoteSortOrder", m_iRemoteSortOrder);

			m_bAllowMultipleWindows = IniGetBool(tIni, "AllowMultipleWindows", m_bAllowMultipleWindows);
			m_bArchiveLog = IniGetBool(tIni, "ArchiveLog", m_bArchiveLog);
			m_bEnableLog = IniGetBool(tIni, "EnableLog", m_bEnableLog);
			m_bAutoConnectList = IniGetBool(tIni, "AutoConnectList", m_bAutoConnectList);
			m_bAutomaticSort = IniGetBool(tIni, "AutomaticSort", m_bAutomaticSort);
			m_bConfirmChanges = IniGetBool(tIni, "ConfirmChanges", m_bConfirmChanges);
			m_bDeactivateRecent = IniGetBool(tIni, "DeactivateRecent", m_bDeactivateRecent);
			m_bScrollToLast = IniGetBool(tIni, "ScrollToLast", m_bScrollToLast);
			m_bShowTabfolders = IniGetBool(tIni, "ShowTabfolders", m_bShowTabfolders);
			m_bUseBuildInFont = IniGetBool(tIni, "UseBuildInFont", m_bUseBuildInFont);
			m_bUseFontSettings = IniGetBool(tIni, "UseFontSettings", m_bUseFontSettings);
			m_bVerticalLayout = IniGetBool(tIni, "VerticalLayout", m_bVerticalLayout);

			m_tWindowPos.m_iLeft = IniGetInt(tIni, "WindowLeft", m_tWindowPos.m_iLeft);
			m_tWindowPos.m_iTop = IniGetInt(tIni, "WindowTop", m_tWindowPos.m_iTop);
			m_tWindowPos.m_iWidth = IniGetInt(tIni, "WindowWidth", m_tWindowPos.m_iWidth);
			m_tWindowPos.m_iHeight = IniGetInt(tIni, "WindowHeight", m_tWindowPos.m_iHeight);
			m_tWindowPos.m_bMaximized = IniGetBool(tIni, "WindowMaximized", m_tWindowPos.m_bMaximized);

			// Unlike the other keys, a missing RecentFileN resets its slot to "". A file without
			// recent entries therefore empties the list.
			for (int i = 0; i < FTP_MAX_RECENT; i++)
			{
				m_saRecentFiles[i] = tIni.EntryGetString("RecentFile" + i.ToString(), "");
			}

			return true;
		}

		public bool SaveIniFile(string sFile)
		{
			StringBuilder tText = new StringBuilder();

			IniAdd(tText, "LanguageName", m_sLanguageName);
			IniAdd(tText, "LanguageFile", m_sLanguageFile);
			IniAdd(tText, "Charset", m_sCharset);
			IniAdd(tText, "FTPPathSeparator", m_sFTPPathSeparator);
			IniAdd(tText, "LocalStartupFolder", m_sLocalStartupFolder);
			IniAdd(tText, "RemoteStartupFolder", m_sRemoteStartupFolder);
			IniAdd(tText, "FileExtensions", m_sFileExtensions);
			IniAdd(tText, "FontName", m_sFontName);
			// Written with the invariant culture so that LoadIniFile can parse it back.
			IniAdd(tText, "FontSize", m_fFontSize.ToString(CultureInfo.InvariantCulture));

			// IniAdd uses ToString, so booleans are written as True or False, which
			// Boolean.TryParse in IniGetBool reads back.
			IniAdd(tText, "DefaultPort", m_iDefaultPort);
			IniAdd(tText, "TransferBlockSize", m_iTransferBlockSize);
			IniAdd(tText, "ShredIterations", m_iShredIterations);
			IniAdd(tText, "LocalSortOrder", m_iLocalSortOrder);
			IniAdd(tText, "RemoteSortOrder", m_iRemoteSortOrder);

			IniAdd(tText, "AllowMultipleWindows", m_bAllowMultipleWindows);
			IniAdd(tText, "ArchiveLog", m_bArchiveLog);
			IniAdd(tText, "EnableLog", m_bEnableLog);
			IniAdd(tText, "AutoConnectList", m_bAutoConnectList);
			IniAdd(tText, "AutomaticSort", m_bAutomaticSort);
			IniAdd(tText, "ConfirmChanges", m_bConfirmChanges);
			IniAdd(tText, "DeactivateRecent", m_bDeactivateRecent);
			IniAdd(tText, "ScrollToLast", m_bScrollToLast);
			IniAdd(tText, "ShowTabfolders", m_bShowTabfolders);
			IniAdd(tText, "UseBuildInFont", m_bUseBuildInFont);
			IniAdd(tText, "UseFontSettings", m_bUseFontSettings);
			IniAdd(tText, "VerticalLayout", m_bVerticalLayout);

			IniAdd(tText, "WindowLeft", m_tWindowPos.m_iLeft);
			IniAdd(tText, "WindowTop", m_tWindowPos.m_iTop);
			IniAdd(tText, "WindowWidth", m_tWindowPos.m_iWidth);
			IniAdd(tText, "WindowHeight", m_tWindowPos.m_iHeight);
			IniAdd(tText, "WindowMaximized", m_tWindowPos.m_bMaximized);

			for (int i = 0; i < FTP_MAX_RECENT; i++)
			{
				IniAdd(tText, "RecentFile" + i.ToString(), m_saRecentFiles[i]);
			}

			try
			{
				// The whole file is replaced. It is encoded with m_sCharsetInternal, the encoding
				// LoadIniFile reads with, and Encoding.GetBytes adds no byte-order mark.
				File.WriteAllBytes(sFile, Encoding.GetEncoding(m_sCharsetInternal).GetBytes(tText.ToString()));
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		private void IniAdd(StringBuilder tText, string sKey, object tValue)
		{
			// Each line ends with "\n", which File.ReadAllLines splits on. On load the key ends at
			// the first '=', so a value may itself contain '='.
			tText.Append(sKey + "=" + tValue.ToString() + "\n");
		}

		private int IniGetInt(ClassInit tIni, string sKey, int iDefault)
		{
			int iValue;
			// A missing key gives "", which fails to parse and returns iDefault.
			return Int32.TryParse(tIni.EntryGetString(sKey, ""), out iValue) ? iValue : iDefault;
		}

		private bool IniGetBool(ClassInit tIni, string sKey, bool bDefault)
		{
			bool bValue;
			return Boolean.TryParse(tIni.EntryGetString(sKey, ""), out bValue) ? bValue : bDefault;
		}

		#endregion

		#region Log file

		/// <summary>
		/// Creates the log file at m_sLogFile when it is missing, so it can be viewed.
		/// </summary>
		public void InitLogFile()
		{
			try
			{
				if (!File.Exists(m_sLogFile))
				{
					File.WriteAllText(m_sLogFile, "");
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Starts a process's entry in the log. Without m_bArchiveLog the log then holds only this
		/// process.
		/// </summary>
		public void BeginLogFile(string sTitle)
		{
			// With logging off, nothing is cleared or written, so an earlier log file stays as it
			// is.
			if (!m_bEnableLog)
			{
				return;
			}
			if (!m_bArchiveLog)
			{
				// ClearLogFile(false) deletes the file, and AddToLogFile below creates it again
				// through File.AppendAllText.
				m_tLogFile.ClearLogFile(false);
			}
			m_tLogFile.AddToLogFile(sTitle, true);
		}

		public void AddFileToLogFile(string sFile, bool bSucceeded)
		{
			if (m_bEnableLog)
			{
				// Each line gets the date-time prefix; a failed transfer of a.txt is logged as
				// "<time> a.txt => FAILED.".
				m_tLogFile.AddToLogFile(sFile + (bSucceeded ? " => OK." : " => FAILED."), true);
			}
		}

		#endregion

		#region Files and processes

		/// <summary>
		/// Opens a file, folder or link with its associated program. Where the shell start fails
		/// outside Windows (Mono), xdg-open is used.
		/// </summary>
		public void StartProcess(string sFile)
		{
			try
			{
				// On the .NET Framework, Process.Start with a single path uses the shell, so
				// folders, documents and links open in their associated programs.
				Process.Start(sFile);
			}
			catch (Exception)
			{
				try
				{
					if (IsNonWindowsSystem())
					{
						// The path is quoted so that a path with spaces reaches xdg-open as one
						// argument. On other systems a failed start is dropped.
						Process.Start("xdg-open", "\"" + sFile + "\"");
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Remembers sFile for DeleteAllTempFiles and opens it when bOpen is set.
		/// </summary>
		public void AddAndOpenTempFile(string sFile, bool bOpen)
		{
			// Duplicates are kept out so that DeleteAllTempFiles tries each file once. A file is
			// registered whether or not bOpen is set.
			if (!m_slTempFiles.Contains(sFile))
			{
				m_slTempFiles.Add(sFile);
			}
			if (bOpen)
			{
				StartProcess(sFile);
			}
		}

		public void DeleteAllTempFiles()
		{
			foreach (string sFile in m_slTempFiles)
			{
				try
				{
					// Each failure is ignored, and that path is dropped along with the others when
					// the list is cleared below.
					File.Delete(sFile);
				}
				catch (Exception)
				{
				}
			}
			m_slTempFiles.Clear();
		}

		public bool IsNonWindowsSystem()
		{
			return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
		}

		#endregion

		#region Display

		/// <summary>
		/// Scales a size given for 96 DPI to the screen's DPI; at 96 DPI or less it is unchanged.
		/// </summary>
		public int CalcDPIValue(int iOriginValue)
		{
			// The DPI is measured only on the first call. If measuring throws, the cached value
			// stays at 96 and later calls do not retry.
			if (m_iDPIValue == 0)
			{
				m_iDPIValue = FTP_DEF_DPI;
				try
				{
					using (Graphics tGraphics = Graphics.FromHwnd(IntPtr.Zero))
					{
						m_iDPIValue = (int)tGraphics.DpiX;
					}
				}
				catch (Exception)
				{
				}
			}
			if (m_iDPIValue > FTP_DEF_DPI)
			{
				// Multiplying before dividing keeps integer precision: 16 at 120 DPI gives 16 *
				// 120 / 96 = 20, and at 144 DPI it gives 24.
				return (iOriginValue * m_iDPIValue) / FTP_DEF_DPI;
			}
			// At 96 DPI or lower the value is returned unscaled, so sizes never shrink.
			return iOriginValue;
		}

		public Font CreateFont(string sFontName, float fFontSize, Font tFallbackFont)
		{
			try
			{
				return new Font(sFontName, fFontSize);
			}
			catch (Exception)
			{
				// When the font cannot be created, tFallbackFont is returned as it was passed in.
				return tFallbackFont;
			}
		}

		/// <summary>
		/// Rebuilds the image list at the given size, keeping the order and keys of its images.
		/// </summary>
		public void ScaleImageList(ref ImageList tImageList, int iWidth, int iHeight)
		{
			List<Image> tlImages = new List<Image>();
			List<string> slKeys = new List<string>();

			// When the size already matches, the original images are left untouched.
			if (tImageList.ImageSize.Width == iWidth && tImageList.ImageSize.Height == iHeight)
			{
				return;
			}
			// Images and keys are copied out first because the list is cleared before the new size
			// is set.
			for (int i = 0; i < tImageList.Images.Count; i++)
			{
				tlImages.Add(tImageList.Images[i]);
				slKeys.Add(tImageList.Images.Keys[i]);
			}
			tImageList.Images.Clear();
			tImageList.ImageSize = new Size(iWidth, iHeight);
			for (int i = 0; i < tlImages.Count; i++)
			{
				// Each image is redrawn at the new size. SetKeyName restores the key at the same
				// index, so lookups by key still work.
				tImageList.Images.Add(new Bitmap(tlImages[i], iWidth, iHeight));
				tImageList.Images.SetKeyName(i, slKeys[i]);
			}
		}

		#endregion

		#region Charsets

		/// <summary>
		/// Returns sCharset when Encoding.GetEncoding accepts it, otherwise "".
		/// </summary>
		public string CheckCharset(string sCharset)
		{
			try
			{
				// Accepts any name or alias the platform knows. A null or unknown name throws, and
				// "" is returned instead.
				Encoding.GetEncoding(sCharset);
				return sCharset;
			}
			catch (Exception)
			{
				return "";
			}
		}

		public void SetAllCharsetsToComboBox(ref ComboBox tComboBox)
		{
			List<string> slNames = new List<string>();

			// Duplicate names are skipped. The rest are sorted by the default string comparer and
			// replace the combo box items.
			foreach (EncodingInfo tInfo in Encoding.GetEncodings())
			{
				if (!slNames.Contains(tInfo.Name))
				{
					slNames.Add(tInfo.Name);
				}
			}
			slNames.Sort();
			tComboBox.Items.Clear();
			tComboBox.Items.AddRange(slNames.ToArray());
		}

		#endregion

		#region List views

		/// <summary>
		/// The list's ClassItemCompare, made and set as its sorter when it has none.
		/// </summary>
		public ClassItemCompare GetListViewSorter(ListView tListView)
		{
			// Gives null when the list has no sorter or a sorter of another type; in either case a
			// new ClassItemCompare is installed.
			ClassItemCompare tComparer = tListView.ListViewItemSorter as ClassItemCompare;

			if (tComparer == null)
			{
				tComparer = new ClassItemCompare();
				tListView.ListViewItemSorter = tComparer;
			}
			return tComparer;
		}

		/// <summary>
		/// Header and rows of all columns as CSV lines; "" for an empty list.
		/// </summary>
		public string ListViewToText(ListView tListView)
		{
			StringBuilder tText = new StringBuilder();
			List<string> slFields = new List<string>();

			// An empty list yields "" with no header line.
			if (tListView.Items.Count == 0)
			{
				return "";
			}
			foreach (ColumnHeader tColumn in tListView.Columns)
			{
				slFields.Add(ToCSVField(tColumn.Text));
			}
			tText.Append(String.Join(",", slFields) + FTP_LINEFEED);
			foreach (ListViewItem tItem in tListView.Items)
			{
				slFields.Clear();
				for (int i = 0; i < tListView.Columns.Count; i++)
				{
					// Items with fewer subitems than columns get empty fields, so every row has as
					// many fields as the header.
					slFields.Add(ToCSVField(i < tItem.SubItems.Count ? tItem.SubItems[i].Text : ""));
				}
				tText.Append(String.Join(",", slFields) + FTP_LINEFEED);
			}
			return tText.ToString();
		}

		private string ToCSVField(string sText)
		{
			// A field containing a comma, quote or line break is quoted, with inner quotes
			// doubled: a"b,c becomes "a""b,c".
			if (sText.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
			{
				return "\"" + sText.Replace("\"", "\"\"") + "\"";
			}
			return sText;
		}

		/// <summary>
		/// For the print preview, of the visible columns (width > 0): tData row 0 holds the header,
		/// rows 1.. the items; tTitles row 0 holds each column's width in percent of the whole.
		/// </summary>
		public void ListViewToClassTable(ListView tListView, ref ClassTable tTitles, ref ClassTable tData)
		{
			List<int> ilColumns = new List<int>();
			int iTotalWidth = 0;

			for (int i = 0; i < tListView.Columns.Count; i++)
			{
				// Columns hidden by a zero width are left out of both tables.
				if (tListView.Columns[i].Width > 0)
				{
					ilColumns.Add(i);
					iTotalWidth += tListView.Columns[i].Width;
				}
			}

			tTitles.InitTable(ilColumns.Count, 1);
			tData.InitTable(ilColumns.Count, tListView.Items.Count + 1);
			for (int iCol = 0; iCol < ilColumns.Count; iCol++)
			{
				ColumnHeader tColumn = tListView.Columns[ilColumns[iCol]];
				// Percentages are rounded down: widths 150, 100 and 50 give 50, 33 and 16, so the
				// sum can fall short of 100. With no visible column this loop never runs, so a
				// total width of 0 is never divided by.
				tTitles.SetValue(iCol, 0, (tColumn.Width * 100) / iTotalWidth);
				tData.SetValue(iCol, 0, tColumn.Text);
				for (int iRow = 0; iRow < tListView.Items.Count; iRow++)
				{
					ListViewItem tItem = tListView.Items[iRow];
					// ilColumns maps each table column back to its list view column, and missing
					// subitems become "".
					tData.SetValue(iCol, iRow + 1, ilColumns[iCol] < tItem.SubItems.Count ? tItem.SubItems[ilColumns[iCol]].Text : "");
				}
			}
		}

		#endregion
	}
}
