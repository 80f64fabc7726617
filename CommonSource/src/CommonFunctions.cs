/*
 * Static helpers for file conversion: they check that a file or directory is usable, pick an
 * unused numbered output file name, set and read the ReadOnly attribute, and rebuild a
 * KeyEventArgs from raw key data. The methods share no state and can be called in any order. The
 * file and directory methods mostly report problems by returning false or an empty string and
 * writing a Debug line.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.InteropServices;

namespace CommonSource
{
	public class CommonFunctions
	{
		[DllImport("imm32.dll")]
		private static extern Int32 ImmGetVirtualKey(IntPtr hwnd);

		public static bool IsAvailableFilePath(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				System.Diagnostics.Debug.WriteLine(path + "is null or empty.");
				return false;
			}

			DriveInfo dinf = null;
			// The first three characters are the drive root, so "C:\data\a.txt" gives "C:\".
			string driveName = path.Substring(0, 3);
			try
			{
				dinf = new DriveInfo(driveName);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
				return false;
			}
			if (!dinf.IsReady)
			{
				System.Diagnostics.Debug.WriteLine(dinf.Name + "is not ready.");
				return false;
			}
			if (!File.Exists(path))
			{
				System.Diagnostics.Debug.WriteLine(path + "is not exists.");
				return false;
			}

			return true;
		}

		public static bool IsAvailableDirectory(string dir)
		{
			if (string.IsNullOrEmpty(dir))
			{
				System.Diagnostics.Debug.WriteLine(dir + "is null or empty.");
				return false;
			}

			DriveInfo dinf = null;
			// Only the drive letter is taken, so "D:\out" gives "D", which DriveInfo also accepts.
			string driveName = dir.Substring(0, 1);
			try
			{
				dinf = new DriveInfo(driveName);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message + "\r\n" + ex.StackTrace);
				return false;
			}
			if (!dinf.IsReady)
			{
				System.Diagnostics.Debug.WriteLine(dinf.Name + "is not ready.");
				return false;
			}
			if (!Directory.Exists(dir))
			{
				System.Diagnostics.Debug.WriteLine(dir + "is not exists.");
				return false;
			}

			try
			{
				// Reads both explicit and inherited rules, with identities given as security
				// identifiers.
				AuthorizationRuleCollection col = Directory.GetAccessControl(dir, AccessControlSections.Access)
									.GetAccessRules(true, true, typeof(SecurityIdentifier));
				foreach (FileSystemAccessRule rule in col)
				{
					// A Deny rule that has every bit of the mask makes the directory count as not
					// writable. Allow rules are not weighed against it.
					if(0x116 == (((int)rule.FileSystemRights) & 0x116) && rule.AccessControlType == AccessControlType.Deny)
					{
						System.Diagnostics.Debug.WriteLine(dir + "is not writable.");
						return false;
					}
				}
			}
			catch (PlatformNotSupportedException)
			{
				// ACL のない環境（Mono on Linux）: 拒否規則なしとして扱う
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(dir + "is not writable. e->Message=" + ex.Message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 変換ファイル名の取得
		/// </summary>
		public static string GetDestinationFileName(string fileName, string dstPath, string extension)
		{
			string tgtFileName = null;
			
			// If any of the three arguments is missing, the result is an empty string.
			if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(dstPath) || string.IsNullOrEmpty(extension))
			{

				return string.Empty;
			}
			else
			{

				string convStr = "ファイル変換";
				tgtFileName = string.Empty;
				// The separator is appended so that the search and Path.Combine both work inside
				// the folder.
				dstPath += "\\";

				try
				{
					// 同じファイル名かをチェック
					string[] fileList = Directory.GetFiles(dstPath, fileName + "." + convStr + "(*)." + extension);
					// Example with "a" and "txt": if no "a.ファイル変換(n).txt" exists, the result is
					// "a.ファイル変換.txt", or "a.ファイル変換(1).txt" if the unnumbered name is taken.
					if (fileList.Length <= 0)
					{
						if (File.Exists(Path.Combine(dstPath, fileName + "." + convStr + "." + extension)))
						{
							tgtFileName = Path.Combine(
								dstPath,
								fileName + "." + convStr + "(1)." + extension);
						}
						else
						{
							tgtFileName = Path.Combine(
							dstPath,
							fileName + "." + convStr + "." + extension);
						}
					}
					else
					{
						// 同名のファイルが存在
						int maxCount = 0;
						// The new number is the highest bracketed number plus one. For example,
						// (1) and (3) give (4).
						foreach (string name in fileList)
						{
							int start = name.LastIndexOf("(");
							int end = name.LastIndexOf(")");
							// A matched name whose last brackets do not hold an integer makes
							// Parse throw, and the catch below then returns an empty string.
							int count = int.Parse(name.Substring(start + 1, end - (start+1)));
							if (maxCount < count)
								maxCount = count;
						}
						maxCount++;

						tgtFileName = Path.Combine(
							dstPath,
							fileName + "." + convStr + "(" + maxCount.ToString() + ")." + extension);
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Debug.WriteLine(ex.Message);
					return string.Empty;
				}
				return tgtFileName;
			}
		}

		/// <summary>
		/// ファイルのロック状態をOn/Offする
		/// </summary>
		/// <param name="filepath">ロック状態をOn/Offするファイルのパス</param>
		/// <param name="isLock">ロック状態にする場合はtrue</param>
		/// <returns>成功した場合はtrue</returns>
		public static bool DoLock(string filepath, bool isLock)
		{
			bool ret = false;

			// A missing file returns false without touching attributes.
			if (File.Exists(filepath) == false) return false;

			try
			{
				// ロック状態にする
				FileAttributes attri = System.IO.File.GetAttributes(filepath);

				// Only the ReadOnly bit changes. All other attributes are written back as they
				// were read.
				if (isLock)
				{
					attri |= FileAttributes.ReadOnly;
				}
				else
				{
					attri &= ~FileAttributes.ReadOnly;
				}

				System.IO.File.SetAttributes(filepath, attri);
				ret = true;
			}
			catch (Exception)
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// ファイルが読み取り専用かどうか
		/// </summary>
		/// <param name="filepath">読み取り専用か確認するファイルのパス</param>
		/// <returns>ファイルが読み取り専用か存在しない場合はtrue、そうでない場合はfalse</returns>
		public static bool IsReadOnly(string filepath)
		{
			bool ret = false;

			try
			{
				// ファイル属性を取得する
				FileAttributes attri = System.IO.File.GetAttributes(filepath);

				// A missing file also lands in the catch, so it reports true.
				if ((attri & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					// ファイルがロック状態の場合
					ret = true;
				}
			}
			catch (Exception)
			{
				// 属性を取得できない場合も読み取り専用として扱う
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// キーデータをKeyEventArgsに変換する
		/// </summary>
		/// <param name="keyData">変換するキーデータ</param>
		/// <param name="hWnd">IME仮想キー取得に使うウィンドウハンドル</param>
		/// <returns>変換したKeyEventArgs</returns>
		public static KeyEventArgs ConvKeyData2KeyEvtArgs(Keys keyData, IntPtr hWnd)
		{
			Keys mKey = Keys.None;													// Modify keys
			
			// Only one modifier is kept, checked in the order Control, Shift, Alt. So Ctrl+Shift+A
			// gives Control as the modifier and Shift|A as the key.
			if (Keys.Control == (keyData & Keys.Control))
				mKey = Keys.Control;
			else if (Keys.Shift == (keyData & Keys.Shift))
				mKey = Keys.Shift;
			else if (Keys.Alt == (keyData & Keys.Alt))
				mKey = Keys.Alt;

			// Only the chosen modifier is stripped. With no modifier, the key data passes through
			// whole.
			Keys nKey = (mKey == Keys.None) ? keyData : ~mKey & keyData;
			// ProcessKey means the IME took the key, so the real virtual key is read from imm32
			// for the given window.
			if (nKey == Keys.ProcessKey)
			{
				nKey = (Keys)ImmGetVirtualKey(hWnd);
			}

			// F1|F17の値で届くキーはCapslockとして扱う
			if (nKey == (Keys.F1 | Keys.F17))
			{
				nKey = Keys.Capital;
			}

			System.Diagnostics.Debug.WriteLine("normalKey=" + nKey);
			System.Diagnostics.Debug.WriteLine("modifyKey=" + mKey);

			return new KeyEventArgs(mKey | nKey);
		}
		
	}
}
