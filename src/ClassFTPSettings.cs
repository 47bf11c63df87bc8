/*
 * Holds the connection, encryption and folder-history settings and stores them in the inherited
 * table layout. Row 0 keeps the single values in columns 0 to 9, with the user name and password
 * encrypted. Rows 1 and 2 keep the local and remote folder lists, one folder per column, up to
 * CLASSFTPSET_COLUMNS each. SaveFTPSettings clears the table, fills it and writes it to a file;
 * LoadFTPSettings clears it, reads the file and copies the cells back into the properties.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using FluentFTP;
using System.Security.Cryptography;
using System.Net.Security;
using System.Text;
using System.Security.Authentication;

namespace FTP
{
	public class ClassFTPSettings : ClassTable
	{
		public static string CLASSFTPSET_KEYPHRASE = "KEYPHRASE_PLACEHOLDER";
		public static int CLASSFTPSET_COLUMNS = ClassOptions.FTP_MAX_RECENT;
		public static int CLASSFTPSET_ROWS = 3;

		public string FTPServer { get; set; }
		public string FTPUser { get; set; }
		public string FTPPassword { get; set; }
		public int FTPPort { get; set; }

		public FtpEncryptionMode FTPEncrytionMode { get; set; }
		public System.Security.Authentication.SslProtocols FTPSslProtocols { get; set; }
		public FtpDataConnectionType FTPDataConnectionType { get; set; }

		public string FTPEncoding { get; set; }

		public bool FTPAutoConnect { get; set; }
		public bool FTPUseSFTP { get; set; }

		public List<string> LocalFolders { get; set; }
		public List<string> RemoteFolders { get; set; }

		public ClassFTPSettings(string sCharset) :
			base(sCharset)
		{
			FTPServer = "";
			FTPUser = "";
			FTPPassword = "";
			FTPPort = ClassFTPBase.CLASSFTP_PORT_DEF;

			FTPEncrytionMode = FtpEncryptionMode.None;
			FTPSslProtocols = SslProtocols.None;
			FTPDataConnectionType = FtpDataConnectionType.AutoPassive;

			FTPEncoding = sCharset;

			FTPAutoConnect = false;
			FTPUseSFTP = false;

			LocalFolders = new List<string>();
			RemoteFolders = new List<string>();

			InitTable(CLASSFTPSET_COLUMNS, CLASSFTPSET_ROWS);
		}

		/// <summary>
		/// Clearing first stops a folder that was removed from a list since the last save from
		/// surviving in its old cell. Lists longer than the column count are cut off.
		/// </summary>
		public bool SaveFTPSettings(string sFileName)
		{
			ClearAllData();

			SetValue(0, 0, FTPServer);
			SetValueEncrypted(1, 0, FTPUser);
			SetValueEncrypted(2, 0, FTPPassword);
			SetValue(3, 0, FTPPort);
			// Enum values are stored as integers and cast back on load.
			SetValue(4, 0, (int)FTPEncrytionMode);
			SetValue(5, 0, (int)FTPSslProtocols);
			SetValue(6, 0, (int)FTPDataConnectionType);
			SetValue(7, 0, FTPEncoding);
			SetValue(8, 0, FTPAutoConnect);
			SetValue(9, 0, FTPUseSFTP);

			for (int iFolder = 0; iFolder < LocalFolders.Count; iFolder++)
			{
				if (iFolder >= CLASSFTPSET_COLUMNS)
				{
					break;
				}

				SetValue(iFolder, 1, LocalFolders[iFolder]);
			}

			for (int iFolder = 0; iFolder < RemoteFolders.Count; iFolder++)
			{
				if (iFolder >= CLASSFTPSET_COLUMNS)
				{
					break;
				}

				SetValue(iFolder, 2, RemoteFolders[iFolder]);
			}

			return SaveToFile2(sFileName, false);
		}

		/// <summary>
		/// Returns false without changing the properties when the file can't be read. Empty folder
		/// cells are skipped, so gaps in a list close up on load.
		/// </summary>
		public bool LoadFTPSettings(string sFileName)
		{
			string sFolder;

			ClearAllData();

			if (!LoadFromFile2(sFileName, false))
			{
				return false;
			}

			FTPServer = GetValue(0, 0);
			FTPUser = GetValueDecrypted(1, 0);
			FTPPassword = GetValueDecrypted(2, 0);
			FTPPort = GetValueAsInt(3, 0);
			FTPEncrytionMode = (FtpEncryptionMode)GetValueAsInt(4, 0);
			FTPSslProtocols = (SslProtocols)GetValueAsInt(5, 0);
			FTPDataConnectionType = (FtpDataConnectionType)GetValueAsInt(6, 0);
			FTPEncoding = GetValue(7, 0);
			FTPAutoConnect = GetValueAsBoolean(8, 0);
			FTPUseSFTP = GetValueAsBoolean(9, 0);

			LocalFolders.Clear();
			for (int iFolder = 0; iFolder < CLASSFTPSET_COLUMNS; iFolder++)
			{
				sFolder = GetValue(iFolder, 1);
				if (sFolder != "")
				{
					LocalFolders.Add(sFolder);
				}
			}

			RemoteFolders.Clear();
			for (int iFolder = 0; iFolder < CLASSFTPSET_COLUMNS; iFolder++)
			{
				sFolder = GetValue(iFolder, 2);
				if (sFolder != "")
				{
					RemoteFolders.Add(sFolder);
				}
			}

			return true;
		}

		/// <summary>
		/// Encrypts with the class key phrase before storing, and GetValueDecrypted reverses it
		/// with the same phrase.
		/// </summary>
		public bool SetValueEncrypted(int iColumn, int iRow, string sValue)
		{
			string sEncrypted = EncryptString(sValue, CLASSFTPSET_KEYPHRASE);
			return SetValue(iColumn, iRow, sEncrypted);
		}

		public string GetValueDecrypted(int iColumn, int iRow)
		{
			string sEncrypted = GetValue(iColumn, iRow);

			sEncrypted = DecryptString(sEncrypted, CLASSFTPSET_KEYPHRASE);

			return sEncrypted;
		}

		/// <summary>
		/// Turns the text into UTF-16 bytes, then derives an eight-byte DES key and an eight-byte
		/// IV from sEncryptionKey and the fixed salt. It encrypts the bytes and returns them as
		/// Base64. DecryptString must use the same phrase and salt and read the key before the IV,
		/// because each GetBytes call continues the derived byte stream.
		/// </summary>
		public string EncryptString(string sPlainText, string sEncryptionKey)
		{
			string sOutStr = "";
			byte[] baSalt = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 }; // Must be at least eight bytes

			byte[] baBytes = System.Text.Encoding.Unicode.GetBytes(sPlainText);

			using (DES oEncryptor = DES.Create())
			{
				Rfc2898DeriveBytes oPassword = new Rfc2898DeriveBytes(sEncryptionKey, baSalt);

				oEncryptor.Key = oPassword.GetBytes(8);
				oEncryptor.IV = oPassword.GetBytes(8);

				using (MemoryStream oMemoryStream = new MemoryStream())
				{
					using (CryptoStream oCryptoStream = new CryptoStream(oMemoryStream, oEncryptor.CreateEncryptor(), CryptoStreamMode.Write))
					{
						oCryptoStream.Write(baBytes, 0, baBytes.Length);
						// Closing the CryptoStream flushes the final padded block into the memory
						// stream before ToArray reads it.
						oCryptoStream.Close();
					}

					sOutStr = Convert.ToBase64String(oMemoryStream.ToArray());
				}
			}

			return sOutStr;
		}

		/// <summary>
		/// Undoes EncryptString and reads the result back as UTF-16. Spaces are turned into "+"
		/// first, since "+" is a Base64 character and a space is not, so text whose plus signs
		/// became spaces still decodes.
		/// </summary>
		public string DecryptString(string sCryptedText, string sEncryptionKey)
		{
			string sOutStr = "";
			byte[] baSalt = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 }; // Must be at least eight bytes

			sCryptedText = sCryptedText.Replace(" ", "+");
			byte[] baBytes = Convert.FromBase64String(sCryptedText);

			using (DES oEncryptor = DES.Create())
			{
				Rfc2898DeriveBytes oPassword = new Rfc2898DeriveBytes(sEncryptionKey, baSalt);

				oEncryptor.Key = oPassword.GetBytes(8);
				oEncryptor.IV = oPassword.GetBytes(8);

				using (MemoryStream oMemoryStream = new MemoryStream())
				{
					using (CryptoStream oCryptoStream = new CryptoStream(oMemoryStream, oEncryptor.CreateDecryptor(), CryptoStreamMode.Write))
					{
						oCryptoStream.Write(baBytes, 0, baBytes.Length);
						oCryptoStream.Close();
					}

					sOutStr = Encoding.Unicode.GetString(oMemoryStream.ToArray());
				}
			}

			return sOutStr;
		}

		/// <summary>
		/// Writes an empty string into every cell, so that no values from an earlier load or save
		/// carry over.
		/// </summary>
		private void ClearAllData()
		{
			for (int iRow = 0; iRow < GetRows(); iRow++)
			{
				for (int iColumn = 0; iColumn < GetColumns(); iColumn++)
				{
					SetValue(iColumn, iRow, "");
				}
			}
		}
	}
}
