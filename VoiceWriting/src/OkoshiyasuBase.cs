/*
 * Reads the KeyMap section of an ini file into a table keyed by map number, and turns a stored
 * entry into a key-combination string such as "Control+A". Load must run first: getKeys asks the
 * Windows profile API for the section's key names, getValue fetches each value, and both read the
 * path Load stores in m_LoadFilePath. GetKeyString asks the virtual convKeyAction2KeyMap for a map
 * number, splits that entry's comma-separated text, and builds the name from the modifier number
 * and m_DicKeyString. Subclasses supply the install path, the ini path and the action numbering;
 * the base versions return empty or 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;

namespace VoiceWriting
{

#pragma warning disable 0168

    /// <summary>
    /// おこしやすのベースクラス
    /// </summary>
    public class OkoshiyasuBase : IDisposable
    {
        #region メンバ

        /// <summary>
        /// iniファイルのセクション名
        /// </summary>
        public static string INI_SECTION_KEYMAP = "KeyMap";
        /// <summary>
        /// Path of the ini file that Load last accepted. It is set once the file exists, even if
        /// reading its keys then fails, and stays empty until then.
        /// </summary>
        public string m_LoadFilePath;

        /// <summary>
        /// int:キーマップ番号　string:iniの値(装飾キー,キーナンバー,...)
        /// </summary>
        public Hashtable m_KeyTable;

        //キーナンバー <-> キー文字　のテーブル
        public Dictionary<int, String> m_DicKeyString;

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OkoshiyasuBase()
        {
            m_LoadFilePath = string.Empty;

            // Keys are boxed int map numbers and values are the raw ini strings. Load adds to this
            // table without clearing it, so a second Load keeps the earlier entries and skips
            // their numbers.
            m_KeyTable = new Hashtable();

            m_DicKeyString = new Dictionary<int, string>();

            // The dictionary has to be filled here, before any lookup, because getKeyCodeString
            // reads it on every call.
            initKeyStringDictionary();
        }

        /// <summary>
        /// Okoshiyasuバージョンのiniファイルを「位置情報」と「セクション」が同じkeyの文字列で
        /// Hashtable を作成する
        /// ※Okoshiyasuバージョンで設定できるキーは数字であるため、文字列にした時の区別は可能
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Load(string filePath)
        {
            string keyValue = null;
            // An empty path or a missing file returns false and leaves both the path field and the
            // table untouched.
            if (!string.IsNullOrEmpty(filePath) &&
                 File.Exists(filePath))
            {
                // This is set before getKeys is called, because getKeys and getValue take the file
                // path from this field rather than from a parameter.
                m_LoadFilePath = filePath;

                List<string> keys = getKeys();
                // A null list, meaning no readable names, skips the loop, and Load returns false.
                if (keys != null && keys.Count > 0)
                {
                    string key = string.Empty;
                    foreach (string k in keys)
                    {
                        key = k;

                        try
                        {
                            // int.Parse throws on a key name that is not a number, and the catch
                            // below turns that into false. A number already in the table is
                            // skipped, so the first value stored for it wins.
                            if (m_KeyTable.ContainsKey(int.Parse(key)))
                            {
                                //めったにないけど
                                Debug.WriteLine("Okoshiyasu::Load duplication key. key=" + key);
                                continue;
                            }

                            keyValue = getValue(key);
                            // An empty value stops the whole load with false, but entries added
                            // earlier in this loop stay in m_KeyTable.
                            if (string.IsNullOrEmpty(keyValue))
                            {
                                Debug.WriteLine("!!!Error Okoshiyasu::Load value is null. key=" + key);
                                return false;
                            }

                            // A value string identical to one already stored is also skipped.
                            // GetKeyString therefore returns null for the skipped map number,
                            // since that number never enters the table.
                            if (m_KeyTable.ContainsValue(keyValue))
                            {
                                //めったにないけど
                                Debug.WriteLine("Okoshiyasu::Load duplication value. value=" + key);
                                continue;
                            }

                            m_KeyTable.Add(int.Parse(key), keyValue);
                        }
                        catch (Exception e)
                        {
                            Debug.WriteLine("!!!Error Okoshiyasu::Load e->Message=" + e.Message);
                            return false;
                        }
                    }

                    // Reached when every name was either stored or skipped.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// com用 enumが渡せないので文字列に変換する
        /// enumが追加になる場合はメソッド追加が必要
        /// </summary>
        public String GetKeyString(CKeyActionManager.KeyAction action)
        {
            // The subclass maps the action to a map number, and -1 means this version has no key
            // for it. Example: map number 7 with the stored value "8,65,0" gives modifier 8 and
            // key 65 (0x41), so the result is "Control+A".
            int keyMap = convKeyAction2KeyMap(action);
            if (keyMap <= -1)
            {
                return null;
            }

            return convKeyMap2KeyString(keyMap);
        }

        /// <summary>
        /// おこしやすのインストールパスを取得する
        /// </summary>
        public virtual string GetInstalledPath()
        {
            // Empty is the not-found result; the subclasses shown replace it with a registry
            // lookup.
            return string.Empty;
        }

        /// <summary>
        /// おこしやすのiniファイルのパスを取得する
        /// </summary>
        public virtual string GetIniFilePath(string installedPath)
        {
            // Empty is the not-found result; the subclasses shown override this method.
            return string.Empty;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// キーナンバーからキー文字を取り出す為のディクショナリを定義
        /// </summary>
        private void initKeyStringDictionary()
        {
            // Keys are the key numbers found in the second field of an ini value, and values are
            // the names placed in the result. Add throws on a repeated number, so each number may
            // appear only once in this list.
            m_DicKeyString.Add(0x30, "D0");
            m_DicKeyString.Add(0x31, "D1");
            m_DicKeyString.Add(0x32, "D2");
            m_DicKeyString.Add(0x33, "D3");
            m_DicKeyString.Add(0x34, "D4");
            m_DicKeyString.Add(0x35, "D5");
            m_DicKeyString.Add(0x36, "D6");
            m_DicKeyString.Add(0x37, "D7");
            m_DicKeyString.Add(0x38, "D8");
            m_DicKeyString.Add(0x39, "D9");
            m_DicKeyString.Add(0x41, "A");
            m_DicKeyString.Add(0x42, "B");
            m_DicKeyString.Add(0x43, "C");
            m_DicKeyString.Add(0x44, "D");
            m_DicKeyString.Add(0x45, "E");
            m_DicKeyString.Add(0x46, "F");
            m_DicKeyString.Add(0x47, "G");
            m_DicKeyString.Add(0x48, "H");
            m_DicKeyString.Add(0x49, "I");
            m_DicKeyString.Add(0x4a, "J");
            m_DicKeyString.Add(0x4b, "K");
            m_DicKeyString.Add(0x4c, "L");
            m_DicKeyString.Add(0x4d, "M");
            m_DicKeyString.Add(0x4e, "N");
            m_DicKeyString.Add(0x4f, "O");
            m_DicKeyString.Add(0x50, "P");
            m_DicKeyString.Add(0x51, "Q");
            m_DicKeyString.Add(0x52, "R");
            m_DicKeyString.Add(0x53, "S");
            m_DicKeyString.Add(0x54, "T");
            m_DicKeyString.Add(0x55, "U");
            m_DicKeyString.Add(0x56, "V");
            m_DicKeyString.Add(0x57, "W");
            m_DicKeyString.Add(0x58, "X");
            m_DicKeyString.Add(0x59, "Y");
            m_DicKeyString.Add(0x5a, "Z");
            m_DicKeyString.Add(0x70, "F1");
            m_DicKeyString.Add(0x71, "F2");
            m_DicKeyString.Add(0x72, "F3");
            m_DicKeyString.Add(0x73, "F4");
            m_DicKeyString.Add(0x74, "F5");
            m_DicKeyString.Add(0x75, "F6");
            m_DicKeyString.Add(0x76, "F7");
            m_DicKeyString.Add(0x77, "F8");
            m_DicKeyString.Add(0x78, "F9");
            m_DicKeyString.Add(0x79, "F10");
            m_DicKeyString.Add(0x7a, "F11");
            m_DicKeyString.Add(0x7b, "F12");
            m_DicKeyString.Add(0x1b, "Escape");
            m_DicKeyString.Add(0x10, "ShiftKey");
            m_DicKeyString.Add(0x12, "Menu");
            m_DicKeyString.Add(0x11, "ControlKey");
            m_DicKeyString.Add(0xF0, "Caps Lock");
            m_DicKeyString.Add(0x1D, "IMENonconvert");
            m_DicKeyString.Add(0x20, "Space");
            m_DicKeyString.Add(0x08, "Back");
            m_DicKeyString.Add(0x2d, "Insert");
            m_DicKeyString.Add(0x2e, "Delete");
            m_DicKeyString.Add(0x23, "End");
            m_DicKeyString.Add(0x24, "Home");
            m_DicKeyString.Add(0x21, "PageUp");
            m_DicKeyString.Add(0x22, "PageDown");
            m_DicKeyString.Add(0x26, "Up");
            m_DicKeyString.Add(0x28, "Down");
            m_DicKeyString.Add(0x27, "Right");
            m_DicKeyString.Add(0x25, "Left");
            m_DicKeyString.Add(0x60, "NumPad0");
            m_DicKeyString.Add(0x61, "NumPad1");
            m_DicKeyString.Add(0x62, "NumPad2");
            m_DicKeyString.Add(0x63, "NumPad3");
            m_DicKeyString.Add(0x64, "NumPad4");
            m_DicKeyString.Add(0x65, "NumPad5");
            m_DicKeyString.Add(0x66, "NumPad6");
            m_DicKeyString.Add(0x67, "NumPad7");
            m_DicKeyString.Add(0x68, "NumPad8");
            m_DicKeyString.Add(0x69, "NumPad9");
        }

        /// <summary>
        /// キーマップセクションのキーを取得する
        /// 取得できない場合はnullを返す
        /// </summary>
        private List<string> getKeys()
        {
            string[] ret = null;
            byte[] value = new byte[1024];
            uint nSize = 0;

            List<string> lstRet = new List<string>();

            try
            {
                // With a null key name, the API copies every key name in the section into the
                // buffer, each followed by a zero byte. The return value is the count of
                // characters copied, 0 when the section or file is missing, and the 1024-byte
                // buffer limits how many names fit.
                nSize = GetPrivateProfileStringByByteArray(INI_SECTION_KEYMAP, null,
                                                            string.Empty,
                                                            value,
                                                            (uint)value.Length,
                                                            m_LoadFilePath);
            }
            catch (Exception e)
            {
                Debug.WriteLine("!!!Error Okoshiyasu::getKeys() e->Message=" + e.Message);
                return null;
            }

            if (nSize > 0)
            {
                // The whole buffer except its last byte is decoded, not just nSize bytes. The
                // unused zero bytes become empty entries that the split drops, so the names "1"
                // and "3" become ["1","3"].
                string inifilestr = Encoding.Default.GetString(value, 0, value.Length - 1);

                if (!string.IsNullOrEmpty(inifilestr))
                {
                    ret = inifilestr.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
                    // At least two names are needed; a section with a single name falls through to
                    // return null.
                    if (ret != null && ret.Length > 1)
                    {
                        lstRet.AddRange(ret);

                        return lstRet;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 指定keyに対するvalueを取得する
        /// 指定したkeyが見つから場合はNull
        /// </summary>
        private String getValue(string key)
        {
            // An empty name is rejected here rather than passed to the API.
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            uint nSize = 0;
            StringBuilder value = new StringBuilder(255);
            try
            {
                // Capacity 255 is passed as the buffer size, so a longer value comes back cut to
                // fit.
                nSize = GetPrivateProfileString(INI_SECTION_KEYMAP, key, string.Empty, value, (uint)value.Capacity, m_LoadFilePath);
            }
            catch (Exception e)
            {
                Debug.WriteLine("!!!Error Okoshiyasu::getValue() e->Message=" + e.Message);
                return null;
            }

            // The default is the empty string, so a missing key and an empty value both give nSize
            // 0 and a null result, which Load treats as an error.
            if (0 < nSize)
            {
                return value.ToString();
            }

            return null;
        }

        /// <summary>
        /// 装飾キーからキーコードの文字列を取得する
        /// </summary>
        protected string getKeyCodeString(int modifiedKeyNo, int normalKeyNo)
        {
            StringBuilder sbKeyString = new StringBuilder();

            // 装飾キーで区分
            switch (modifiedKeyNo)
            {
                // Only the exact values 4, 8 and 16 add a prefix. A sum such as 12 falls to
                // default, and the key name is returned with no modifier.
                case 4:
                    sbKeyString.Append("Shift");
                    break;

                case 8:
                    sbKeyString.Append("Control");
                    break;

                case 16:
                    sbKeyString.Append("Alt");
                    break;

                default:
                    break;
            }

            // 装飾キーに値が入っていた場合、キーの文字列を取得する
            if (0 < sbKeyString.Length)
            {
                // The "+" is added only when a modifier name was written.
                sbKeyString.Append("+");
            }

            string value = "";
            if (m_DicKeyString.ContainsKey(normalKeyNo))
            {
                value = m_DicKeyString[normalKeyNo];
            }

            if (string.IsNullOrEmpty(value))
            {
                // An unknown key number also clears the modifier text, so the result is "" rather
                // than, for example, "Shift+".
                sbKeyString.Remove(0, sbKeyString.Length);

            }
            else
            {
                sbKeyString.Append(value);
            }

            // Examples: modifier 16 with key 0x70 gives "Alt+F1", and modifier 0 with key 0x20
            // gives "Space".
            return sbKeyString.ToString();
        }

        /// <summary>
        /// キーマップの情報から キー文字列を作る
        /// </summary>
        protected string convKeyMap2KeyString(int key)
        {
            // The key is boxed, so the lookup matches by int value; a number that is absent from
            // the table gives null.
            if (m_KeyTable.ContainsKey(key) == false)
            {
                return null;
            }

            // The fields are decimal numbers in the order modifier, key number, and more.
            // RemoveEmptyEntries drops blank fields, so "8,,65,0" still reads as three fields.
            string[] value = m_KeyTable[key].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // At least three fields are required, although only the first two are read; fewer give
            // null.
            if (value == null || value.Length < 3)
            {
                return null;
            }

            // Ctrl = 8, Alt = 16, Shift = 4
            int modifiedKeyNo = int.Parse(value[0]);
            // A non-numeric field makes int.Parse throw, and the exception leaves GetKeyString.
            int normalKeyNo = int.Parse(value[1]);

            return getKeyCodeString(modifiedKeyNo, normalKeyNo);
        }


        /// <summary>
        /// おこしやすのアクションからキーマップに変換する
        /// </summary>
        protected virtual int convKeyAction2KeyMap(CKeyActionManager.KeyAction action)
        {
            // The base returns 0, so GetKeyString looks up map number 0 unless a subclass
            // overrides this method.
            return 0;
        }

        [DllImport("KERNEL32.DLL")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, string lpFileName);

        /// <summary>
        /// The entry point is bound to the ANSI name and the result is taken into a byte array.
        /// This keeps the zero separators between names, which a string result would stop at.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
        private static extern uint GetPrivateProfileStringByByteArray(string lpAppName, string lpKeyName, string lpDefault, byte[] lpReturnedString, uint nSize, string lpFileName);


        #endregion
        #region IDisposable
        #region メソッド

        /// <summary>
        /// 破棄処理中
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        #region IDisposable メンバ

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Runs the override chain with disposing true; SuppressFinalize then keeps a finalizer
            // from running the cleanup a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion メソッド
        #endregion IDisposable

    }


}
