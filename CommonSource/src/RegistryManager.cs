/*
 * Keeps one shared object that works out which product edition is installed under
 * HKEY_LOCAL_MACHINE, then reads and writes that edition's settings there. CheckEdition tries the
 * Light, Standard and Professional keys in that order. The first key that passes the version, PID
 * and TYPE checks sets the edition, version, exe path and user name. RegistryRead and
 * RegistryWrite build their key path from that edition, a Kind branch (Default or Setting) and a
 * Category subkey, so they should follow a successful CheckEdition. Before that call the edition
 * field holds its default value, Light. The public constants give value names and fallback
 * defaults to callers.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace CommonSource {

	public class RegistryManager : IDisposable {

		public static String	REG_NAME_WINDOW_WIDTH = "Width"; 
		public static String	REG_NAME_WINDOW_HEIGHT = "Height"; 
		public static String	REG_NAME_WINDOW_IS_SHORT = "IsShort";
		public static String	REG_NAME_WINDOW_FILEAREA_HEIGHT = "FileAreaHeight";
		public static String	REG_NAME_WINDOW_SCRIBEAREA_HEIGHT = "ScribeAreaHeight"; 

		public static String	REG_KEY_SETTINGKEY = "SettingKey";
		public static String	REG_KEY_SETTINGFOOT = "SettingFoot";
		public static String	REG_KEY_SETTINGACTION = "SettingAction";
		public static String	REG_KEY_SETTINGREW = "SettingRewinding";
		public static String	REG_KEY_SETTINGFASTRE = "SettingFastReturn";
		public static String	REG_KEY_SETTINGFAST = "SettingFastforw";
		public static String	REG_KEY_SETTINGMOVRIGHT = "SettingMoveRight";
		public static String	REG_KEY_SETTINGMOVLEFT = "SettingMoveLeft";
		public static String	REG_KEY_SETTINGAUTOEXECUTE = "SettingAutoExecute";

		public static String	REG_NAME_TEMPSETTING_TEMPPATH = "TempPath";

		public static String	REG_NAME_PLAYRANGE_REDUCTION = "Reduction"; 
		public static String	REG_NAME_PLAYRANGE_EXPANSION = "Expansion"; 
		public static String	REG_NAME_PLAYRANGE_REPEAT = "Repeat"; 

		public static String	REG_NAME_OTHER_VOLUME = "Volume"; 
		public static String	REG_NAME_OTHER_PLAYSPEED = "PlaySpeed"; 
		public static String	REG_NAME_OTHER_TONE = "Tone"; 
		public static String	REG_NAME_OTHER_CURRENT_DIRECTORY = "CurrentDirectory"; 
		public static String	REG_NAME_OTHER_CONVERT_CODEC = "Convert_Codec"; 
		public static String	REG_NAME_OTHER_CONVERT_SAMPLINGRATE = "Convert_SamplingRate"; 
		public static String	REG_NAME_OTHER_CONVERT_BITRATE = "Convert_BitRate"; 
		public static String	REG_NAME_OTHER_CONVERT_BIT = "Convert_Bit"; 
		public static String	REG_NAME_OTHER_SCRIBE_SAVE_FOLDER = "Scribe_SaveFolder"; 
		public static String	REG_NAME_OTHER_SCRIBE_SAVE_FILE_TYPE = "Scribe_SaveFileType";
		public static String	REG_NAME_OTHER_SPLASH_WAITTIME = "SplashWaitTime";
		public static String	REG_NAME_OTHER_LAST_FILEPATH = "LastFilePath";
		public static String	REG_NAME_OTHER_SLIDER_WIDTH = "SliderWidth";
		public static String	REG_NAME_OTHER_SLIDER_GRIP_POS = "SliderGripPos";
		public static String	REG_NAME_OTHER_SLIDER_LEFT_POS = "SliderLeftPos";

		/// <summary>
		/// isValidEdition compares the caller's edition_type with the stored TYPE value by exact,
		/// case-sensitive string equality, so a string passed there must match the registry text
		/// character for character.
		/// </summary>
		public static String	EXP_APP_TYPE_LIGHT_FREE = "5,8,2,7,3,4,0,1";	// 体験版(Light Free)の種別文字列
		public static String	EXP_APP_TYPE_LIGHT_USER = "5,8,2,7,3,4,1,1";	// 正規ユーザー(Light User)の種別文字列
		public static String	EXP_APP_TYPE_STANDARD = "4,9,3,2,0,7,3,8";		// Standard版の種別文字列
		public static String	EXP_APP_TYPE_PROFESSIONAL = "6,2,3,5,4,9,7,1";	// Professional版の種別文字列

		// Default値
		public static bool		DEFAULT_WINDOW_IS_SHORT = true;
		public static int		DEFAULT_WINDOW_FILEAREA_HEIGHT = 116;
		public static int		DEFAULT_WINDOW_SCRIBEAREA_HEIGHT = 346;

		// 表示設定
		public static String	DEFAULT_DISPLAY_ORDERED_ITEM = "200,201,202,203,204,205,206,207,208,209,210,211,212";
		/// <summary>
		/// The checked list holds the first 7 of the 13 ids in the ordered list.
		/// </summary>
		public static String	DEFAULT_DISPLAY_CHECKED_ITEM = "200,201,202,203,204,205,206";


		// キー設定
		public static String	DEFAULT_KEYSETTING_KEY_ACTION = "前のファイルへ,再生・一時停止,次のファイルへ,早戻し,早送り,再生速度アップ,再生速度ダウン,巻き戻し,カウンターコピー,カウンター指定,選択範囲拡大,選択範囲縮小,選択範囲全て,選択範囲右に移動,選択範囲左に移動,音量アップ,音量ダウン,インデックスマーク付与,インデックスマーク削除,次のインデックスマークへ";
		/// <summary>
		/// This list and the action list above each hold 20 comma-separated entries.
		/// </summary>
		public static String	DEFAULT_KEYSETTING_KEY_CODE = "Control+IMENonconvert,Control+Space,Control+IMEConvert,Control+Left,Control+Right,Control+Up,Control+Down,Control+Back,F7,F8,Shift+PageUp,Shift+PageDown,Shift+Home,Shift+Right,Shift+Left,Control+U,Control+D,F10,F11,F12";
		public static String	DEFAULT_KEYSETTING_FOOT_ACTION = "再生,一時停止";
		public static bool		DEFAULT_KEYSETTING_AUTOEXECUTE = false;


		// 一時ファイル設定
		public static String	DEFAULT_TEMPSETTING_TEMPPATH = System.IO.Path.GetTempPath();


		// 再生範囲設定
		public static int		DEFAULT_PLAYRANGE_REDUCTION = 500;
		public static int		DEFAULT_PLAYRANGE_EXPANSION = 2000;
		public static bool		DEFAULT_REPEAT = false;


		// その他
		public static int		DEFAULT_VOLUME = 25000;
		public static float		DEFAULT_PLAYSPEED = 1.0f;
		public static bool		DEFAULT_TONE = true;
		/// <summary>
		/// This default and the scribe save folder default are read from the environment once, when
		/// the type is first initialized.
		/// </summary>
		public static String	DEFAULT_CURRENT_DIRECTORY = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		public static int		DEFAULT_CONVERT_CODEC = 0;
		public static int		DEFAULT_CONVERT_SAMPLINGRATE = 0;
		public static int		DEFAULT_CONVERT_BITRATE = 0;
		public static int		DEFAULT_CONVERT_BIT = 0;
		public static String	DEFAULT_OTHER_SCRIBE_SAVE_FOLDER = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		public static int		DEFAULT_OTHER_SCRIBE_SAVE_FILE_TYPE = 0;
		public static int		DEFAULT_OTHER_SPLASH_WAITTIME = 1000;

		/// <summary>
		/// Each edition root holds the identity values (exe, Version, PID, TYPE, UserName). Its
		/// Default and Setting children hold the category subkeys that getParent selects.
		/// </summary>
		private static String	REG_LIGHT = @"SOFTWARE\NordaVo\Voice Writing\Light";
		private static String	REG_LIGHT_DEFAULT = @"SOFTWARE\NordaVo\Voice Writing\Light\Default";
		private static String	REG_LIGHT_SETTING = @"SOFTWARE\NordaVo\Voice Writing\Light\Setting";

		private static String	REG_STANDARD = @"SOFTWARE\NordaVo\Voice Writing\Standard";
		private static String	REG_STANDARD_DEFAULT = @"SOFTWARE\NordaVo\Voice Writing\Standard\Default";
		private static String	REG_STANDARD_SETTING = @"SOFTWARE\NordaVo\Voice Writing\Standard\Setting";

		private static String	REG_PROFESSIONAL = @"SOFTWARE\NordaVo\Voice Writing\Professional";
		private static String	REG_PROFESSIONAL_DEFAULT = @"SOFTWARE\NordaVo\Voice Writing\Professional\Default";
		private static String	REG_PROFESSIONAL_SETTING = @"SOFTWARE\NordaVo\Voice Writing\Professional\Setting";

		/// <summary>
		/// These strings mirror the Category member names letter for letter, spelling included,
		/// because getCategory turns them into the subkey names.
		/// </summary>
		private static String REG_CATEGORY_WINDOW = @"Window";
		private static String REG_CATEGORY_COUNTERSETTINGS = @"CounterSettings";
		private static String REG_CATEGORY_DISPLAYSETTINGS = @"DisplaySettings";
		private static String REG_CATEGORY_KEYSETTINGS = @"KeySettings";
		private static String REG_CATEGORY_NOICESETTINGS = @"NoiceSettings";
		private static String REG_CATEGORY_PLAYRANGESETTINGS = @"PlayRangeSettings";
		private static String REG_CATEGORY_RECORDSETTINGS = @"RecordSettings";
		private static String REG_CATEGORY_SOUNDWAVESETTINGS = @"SoundWaveSettings";
		private static String REG_CATEGORY_SPEAKERSETTINGS = @"SpeakerSettings";
		private static String REG_CATEGORY_SPEECHRECOGNITIONSETTINGS = @"SpeechREcognitionSettings";
		private static String REG_CATEGORY_STRONGCHARSETTINGS = @"StrongCharSettings";
		private static String REG_CATEGORY_TEMPORARYSETTINGS = @"TemporarySettings";
		private static String REG_CATEGORY_OTHER = @"Other";

		private static String	REG_NAME_APP_EXE = @"exe";
		private static String	REG_NAME_APP_VERSION = @"Version";
		private static String	REG_NAME_APP_PID = @"PID";
		private static String	REG_NAME_APP_TYPE = @"TYPE";
		private static String	REG_NAME_APP_USERNAME = @"UserName";

		/// <summary>
		/// Windows' own key holding the registered owner and organization, which the constructor
		/// reads once.
		/// </summary>
		private static String	REG_HKLM_CURRENTVERSION = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
		private static String	REG_NAME_REGISTERED_ORGANIZATION = "RegisteredOrganization";
		private static String	REG_NAME_REGISTERED_OWNER = "RegisteredOwner";

		#region static variables
		/// <summary>
		/// Created lazily by GetInstance and then shared by every caller.
		/// </summary>
		private static RegistryManager	m_RegistryManager;
		#endregion

		#region private variables
		/// <summary>
		/// Enum fields start at zero, so this reads as Light until CheckEdition assigns it.
		/// </summary>
		Edition	m_Edition;
		String	m_Version;
		String	m_ApplicationPath;
		String	m_UserName;

		String	m_RegisteredOrganization;
		String	m_RegisteredOwner;
		#endregion

		#region enum
		public enum Category {
			Window,
			CounterSettings,
			DisplaySettings,
			KeySettings,
			NoiceSettings,
			PlayRangeSettings,
			RecordSettings,
			SoundWaveSettings,
			SpeakerSettings,
			SpeechREcognitionSettings,
			StrongCharSettings,
			TemporarySettings,
			Other
		}

		public enum Edition {
			Light,
			Standard,
			Professional
		}

		public enum Kind {
			Default,
			Setting
		}
		#endregion

		/// <summary>
		/// The first call runs the constructor and so the registered-info read. Every later call
		/// returns that same object.
		/// </summary>
		public static RegistryManager GetInstance() {
			if( m_RegistryManager == null ) {
				m_RegistryManager = new RegistryManager(); 
			}
			return m_RegistryManager;
		}

		private RegistryManager() {
			getPCRegisteredInfo();
		}

		#region public methods
		/// <summary>
		/// Opens the edition's Kind/Category key read-only and returns the raw value. If the key is
		/// absent, OpenSubKey returns null and the GetValue call throws; that exception is caught.
		/// So a missing key, a missing value or any other failure all come back as null. Values
		/// written by RegistryWrite come back as strings.
		/// </summary>
		public Object RegistryRead( Category category, Kind kind, String keyName ) {
			Exception e = null;
			RegistryKey key = null;
			Object value = null;
			try {
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( getParent( m_Edition, category, kind ) );
				value = key.GetValue( keyName );
			}catch( Exception ex ) {
				e = ex;
				value = null;
				System.Diagnostics.Debug.WriteLine( "Message=" + e.Message + "\r\n" + "StackTrace=" + e.StackTrace );
			}
			return value;
		}

		/// <summary>
		/// CreateSubKey opens the path or creates it, so the first write also builds the Kind and
		/// Category subkeys. The value is stored as a string, so callers convert numbers and
		/// booleans before writing and parse them after reading. Any exception, such as denied
		/// write access to HKLM, is logged and returns false.
		/// </summary>
		public bool RegistryWrite( Category category, Kind kind, String keyName, String value ) {
			Exception e = null;
			RegistryKey key = null;
			bool isSuccess = false;
			try {
				key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey( getParent( m_Edition, category, kind ) );
				key.SetValue( keyName, value );
				key.Close();
				isSuccess = true;
			}catch( Exception ex ) {
				e = ex;
				isSuccess = false;
				System.Diagnostics.Debug.WriteLine( "Message=" + e.Message + "\r\n" + "StackTrace=" + e.StackTrace );
			}
			return isSuccess;
		}

		public bool UpdatePID() {
			Microsoft.Win32.RegistryKey key = null;
			bool isSuccess = false;
			Exception e = null;
			try {
				Random r = new Random( System.Environment.TickCount );
				// Next's upper bound is exclusive, so magicNumber falls in 1000000..9999998. The
				// largest PID, 9999998*9+4 = 89999986, still fits in an int.
				int magicNumber = r.Next( 1000000, 9999999 );
				int PID = 0;
				switch( m_Edition ) {
					case Edition.Light:
						// The remainder mod 9 marks the edition (0, 2 or 4), and isValidEdition
						// expects these same values. For example, Standard with 1234567 gives
						// 11111105, and 11111105 % 9 = 2.
						PID = magicNumber * 9 + 0;
						key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey( REG_LIGHT );
						break;
					case Edition.Standard:
						PID = magicNumber * 9 + 2;
						key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey( REG_STANDARD );
						break;
					case Edition.Professional:
						PID = magicNumber * 9 + 4;
						key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey( REG_PROFESSIONAL );
						break;
				}
				// Stored as text because isValidEdition reads it back with ToString and int.Parse.
				key.SetValue( REG_NAME_APP_PID, PID.ToString() );
				isSuccess = true;
			}catch( Exception ex ) {
				e = ex;
				System.Diagnostics.Debug.WriteLine( "!!!Error RegistryManager::UpdatePID() e->Message=" + e.Message );
			}
			return isSuccess;
		}

		public void CheckEdition( String app_version, String edition_type ) {
			bool isVallid = false;
			bool isInvalid = false;
			RegistryKey lightkey = null;
			RegistryKey standardkey = null;
			RegistryKey professionalkey = null;
			Exception e1 = null;
			Exception e2 = null;
			Exception e3 = null;

			// Lightの有効性を確認
			try {
				lightkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( REG_LIGHT );
				// If the Light key is missing, OpenSubKey returns null and isValidEdition throws
				// inside this try, so both flags stay false and the search moves on. Any other
				// exception escaping isValidEdition, such as one from a missing TYPE value, is
				// handled the same way.
				if( isValidEdition( lightkey, Edition.Light, app_version, edition_type ) == true ) {
					// The flag is set before the three reads. If one of those reads throws, the
					// method still returns with Light chosen and the later fields unset.
					isVallid = true;
					m_Edition = Edition.Light;
					m_Version = lightkey.GetValue( REG_NAME_APP_VERSION ).ToString();
					m_ApplicationPath = lightkey.GetValue( REG_NAME_APP_EXE ).ToString();
					m_UserName = lightkey.GetValue( REG_NAME_APP_USERNAME ).ToString();
				}else {
					isInvalid = true;
				}
			}catch( Exception ex ) {
				e1 = ex;
				System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::getEdition() " + e1.Message );
			}
			if( isVallid ) {
				return;
			}
			// A Light key that exists but fails a check stops the search here instead of falling
			// through to Standard.
			if( isInvalid ) {
				throw new Exception( "unknown Application Edition" );
			}

			// Standardの有効性を確認
			try {
				standardkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( REG_STANDARD );
				if( isValidEdition( standardkey, Edition.Standard, app_version, edition_type ) == true ) {
					isVallid = true;
					m_Edition = Edition.Standard;
					m_Version = standardkey.GetValue( REG_NAME_APP_VERSION ).ToString();
					m_ApplicationPath = standardkey.GetValue( REG_NAME_APP_EXE ).ToString();
					m_UserName = standardkey.GetValue( REG_NAME_APP_USERNAME ).ToString();
				}else {
					isInvalid = true;
				}
			}catch( Exception ex ) {
				e2 = ex;
				System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::getEdition() " + e2.Message );
			}
			if( isVallid ) {
				return;
			}
			if( isInvalid ) {
				throw new Exception( "unknown Application Edition" );
			}

			// Professionalの有効性を確認
			try {
				professionalkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( REG_PROFESSIONAL );
				if( isValidEdition( professionalkey, Edition.Professional, app_version, edition_type ) == true ) {
					isVallid = true;
					m_Edition = Edition.Professional;
					m_Version = professionalkey.GetValue( REG_NAME_APP_VERSION ).ToString();
					m_ApplicationPath = professionalkey.GetValue( REG_NAME_APP_EXE ).ToString();
					m_UserName = professionalkey.GetValue( REG_NAME_APP_USERNAME ).ToString();
				}else {
					isInvalid = true;
				}
			}catch( Exception ex ) {
				e3 = ex;
				System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::getEdition() " + e3.Message );
			}
			if( isVallid ) {
				return;
			}

			// Reached when the Professional key is absent, fails a check, or throws.
			throw new Exception( "unknown Application Edition" );
		}

		/// <summary>
		/// Organization is read before owner. If the organization value is missing, its ToString
		/// throws and the owner stays null as well. Either way the failure is only logged.
		/// </summary>
		private void getPCRegisteredInfo() {
			RegistryKey key = null;
			Exception e1 = null;
			try {
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey( REG_HKLM_CURRENTVERSION );
				if( key != null ) {
					m_RegisteredOrganization = key.GetValue( REG_NAME_REGISTERED_ORGANIZATION ).ToString();
					m_RegisteredOwner = key.GetValue( REG_NAME_REGISTERED_OWNER ).ToString();
				}
			}catch( Exception ex ) {
				e1 = ex;
				System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::getPCRegisteredInfo() " + e1.Message );
			}
		}
		#endregion


		#region private methods
		/// <summary>
		/// Returns true only when all three checks pass. Version must equal app_version exactly.
		/// PID must parse to a positive int whose remainder mod 9 equals the edition's offset,
		/// matching what UpdatePID writes. TYPE must equal edition_type. Each failed check logs and
		/// returns false. Example: for Professional, PID 11111107 passes because 11111107 % 9 = 4.
		/// </summary>
		private bool isValidEdition( Microsoft.Win32.RegistryKey key, Edition edition, String app_version, String edition_type ) {
			Object Value;
			String type;
			int pid;
			int cripid = 0;
			Exception e = null;
			switch( edition ) {
				case Edition.Light:
					cripid = 0;
					break;
				case Edition.Standard:
					cripid = 2;
					break;
				case Edition.Professional:
					cripid = 4;
					break;
			}
			// Application Version chk
			Value = key.GetValue( REG_NAME_APP_VERSION );
			if( object.ReferenceEquals( Value, null ) ) {
				System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() version is null." );
			}else {
				if( !string.Equals( app_version, Value.ToString() ) ) {
					System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() version is different." );
				}else {
					// Application PID chk
					pid = 0;
					try {
						// A missing PID makes ToString throw, and non-numeric text makes int.Parse
						// throw. Both are caught here and return false.
						pid = int.Parse( key.GetValue( REG_NAME_APP_PID ).ToString() );
					}catch( Exception ex ) {
						e = ex;
						System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() " + e.Message );
						return false;
					}

					if( pid <= 0 ) {
						System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() PID is zero." );
					}else {
						if( pid % 9 != cripid ) {
							System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() PID is not expected. PID=" + pid );
						}else {
							// Application Type chk
							type = key.GetValue( REG_NAME_APP_TYPE ).ToString();
							// A missing TYPE value throws in the read just before this check. That
							// exception is not caught in this method and reaches CheckEdition.
							if( !string.Equals( edition_type, type ) ) {
								System.Diagnostics.Debug.WriteLine( "Error! RegistryManager::isValidEdition() TYPE is not expected. TYPE=" + type );
							}else {
								// ここまで来たらOK!Application Version、PID、Typeすべて問題なし
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// For Standard, Setting and KeySettings, the result is REG_STANDARD_SETTING followed by
		/// \KeySettings. Any Kind other than Default selects the Setting branch.
		/// </summary>
		private String getParent( Edition edition, Category category, Kind kind ) {
			String parent = null;
			switch( edition ) {
				case Edition.Light:
					if( kind == Kind.Default ) {
						parent = REG_LIGHT_DEFAULT;
					}else {
						parent = REG_LIGHT_SETTING;
					}
					break;
				case Edition.Standard:
					if( kind == Kind.Default ) {
						parent = REG_STANDARD_DEFAULT;
					}else {
						parent = REG_STANDARD_SETTING;
					}
					break;
				case Edition.Professional:
					if( kind == Kind.Default ) {
						parent = REG_PROFESSIONAL_DEFAULT;
					}else {
						parent = REG_PROFESSIONAL_SETTING;
					}
					break;
			}
			return parent + @"\" + getCategory( category );
		}

		/// <summary>
		/// Every named Category member has a case. Only an out-of-range cast value returns
		/// String.Empty, which leaves getParent's path ending in a backslash.
		/// </summary>
		private String getCategory( Category category ) {
			String cat = String.Empty;
			switch( category ) {
				case Category.Window:
					cat = REG_CATEGORY_WINDOW;
					break;
				case Category.CounterSettings:
					cat = REG_CATEGORY_COUNTERSETTINGS;
					break;
				case Category.DisplaySettings:
					cat = REG_CATEGORY_DISPLAYSETTINGS;
					break;
				case Category.KeySettings:
					cat = REG_CATEGORY_KEYSETTINGS;
					break;
				case Category.NoiceSettings:
					cat = REG_CATEGORY_NOICESETTINGS;
					break;
				case Category.PlayRangeSettings:
					cat = REG_CATEGORY_PLAYRANGESETTINGS;
					break;
				case Category.RecordSettings:
					cat = REG_CATEGORY_RECORDSETTINGS;
					break;
				case Category.SoundWaveSettings:
					cat = REG_CATEGORY_SOUNDWAVESETTINGS;
					break;
				case Category.SpeakerSettings:
					cat = REG_CATEGORY_SPEAKERSETTINGS;
					break;
				case Category.SpeechREcognitionSettings:
					cat = REG_CATEGORY_SPEECHRECOGNITIONSETTINGS;
					break;
				case Category.StrongCharSettings:
					cat = REG_CATEGORY_STRONGCHARSETTINGS;
					break;
				case Category.TemporarySettings:
					cat = REG_CATEGORY_TEMPORARYSETTINGS;
					break;
				case Category.Other:
					cat = REG_CATEGORY_OTHER;
					break;
			}
			return cat;
		}
		#endregion

		#region public attributes
		/// <summary>
		/// Edition, version and user name are filled only by a successful CheckEdition. Before that
		/// they read as Light, null and null.
		/// </summary>
		public Edition AppEdition { 
			get { return m_Edition; }
		}
		public String AppVersion { 
			get { return m_Version; }
		}

		public String AppUserName { 
			get { return m_UserName; }
		}

		/// <summary>
		/// Set by the constructor, and null when that read failed.
		/// </summary>
		public String RegisteredOrganization { 
			get { return m_RegisteredOrganization; }
		}
		public String RegisteredOwner { 
			get { return m_RegisteredOwner; }
		}
		#endregion


		protected virtual void Dispose( bool disposing ) {
		}

		public void Dispose() {
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
