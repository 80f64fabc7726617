/*
 * Turns key-up events into playback and editing actions. It matches the pressed key combination
 * against a comma-separated list of key names read from the registry, and each entry's position in
 * that list is the KeyAction value it triggers. KeyActionManager_KeyUp loads the registry strings
 * through SetRegItem on its first call. A match then goes through executeKeyAction to one of the
 * protected raise methods, which invoke whatever handlers were attached, directly or through the
 * Add/Remove methods. Two lookup tables built in the constructor convert Keys values to display
 * text (GetKeyToString) and Keys names back to values (GetStringToKey). GetInstance hands out one
 * shared instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;

using CommonSource;

/// <summary>
/// キーアクション管理
/// </summary>
public class CKeyActionManager : IDisposable
{
    /// <summary>キーに対するアクション種別</summary>
    public enum KeyAction
    {
        /// <summary>前録再生</summary> 
        Prev = 0,
        /// <summary>再生/ﾎﾟｰｽﾞ</summary> 
        Play,
        /// <summary>後録再生</summary> 
        Next,
        /// <summary>早戻し再生</summary> 
        FastRewind,
        /// <summary>早送り再生</summary> 
        FastForward,
        /// <summary>ｽﾋﾟｰﾄﾞ+</summary> 
        SpeedUp,
        /// <summary>ｽﾋﾟｰﾄﾞ-</summary> 
        SpeedDown,
        /// <summary>巻き戻し</summary> 
        Rewind,
        /// <summary>ｶｳﾝﾀ複写</summary> 
        CounterCopy,
        /// <summary>ｶｳﾝﾀ設定</summary> 
        CounterSetting,
        /// <summary>選択区間を拡大</summary> 
        Expansion,
        /// <summary>選択区間を縮小</summary> 
        Reduction,
        /// <summary>全選択</summary> 
        AllSelect,
        /// <summary>再生範囲選択右</summary> 
        PlayRangeMoveRight,
        /// <summary>再生範囲選択左</summary> 
        PlayRangeMoveLeft,
        /// <summary>音量 +</summary> 
        VolumeUp,
        /// <summary>音量 -</summary> 
        VolumeDown,
        /// <summary>INDEX追加</summary>     
        IndexAdd,
        /// <summary>INDEX削除</summary> 
        IndexRemove,
        /// <summary>INDEX移動</summary> 
        IndexMoveNext,
        // 以下は他のツールのキー設定のインポートだけが使う（20 のキー設定の行にはない）
        /// <summary>録音開始</summary>
        START_RECORD,
        /// <summary>録音終了</summary>
        END_RECORD,
        /// <summary>録音一時停止</summary>
        PAUSE_RECORD,
        /// <summary>録音再開</summary>
        RESTART_RECORD,
        /// <summary>録音停止</summary>
        STOP_RECORD,
        /// <summary>録音継続</summary>
        CONT_RECORD,
        /// <summary>30秒巻き戻し</summary>
        REWIND_30,
        /// <summary>早送り</summary>
        FORWARD,
        /// <summary>30秒早送り</summary>
        FORWARD_30,
        /// <summary>再生開始</summary>
        START_PLAY,
        /// <summary>再生一時停止</summary>
        PAUSE_PLAY,
        /// <summary>再生停止</summary>
        STOP_PLAY
    }

    /// <summary>レジストリ登録名 - キー設定</summary>
    public static string REG_KEY_SETTINGKEY = "SettingKey";
    /// <summary>レジストリ登録名 - フットペダル設定</summary>
    public static string REG_KEY_SETTINGFOOT = "SettingFoot";
    /// <summary>レジストリ登録名 - 割当アクション</summary>
    public static string REG_KEY_SETTINGACTION = "SettingAction";

    // イベントハンドラの定義
    public event EventHandler OnKeyActionPlay;           // 再生
    public event EventHandler OnKeyActionBack;           // 前録再生
    public event EventHandler OnKeyActionNext;           // 後録再生
    public event EventHandler OnKeyActionFastForward;    // 早送り再生
    public event EventHandler OnKeyActionFastRewind;     // 早戻し再生
    public event EventHandler OnKeyActionSpeedUp;        // ｽﾋﾟｰﾄﾞ+
    public event EventHandler OnKeyActionSpeedDown;      // ｽﾋﾟｰﾄﾞ-
    public event EventHandler OnKeyActionRewind;         // 巻き戻し
    public event EventHandler OnKeyActionCounterCopy;    // ｶｳﾝﾀ複写
    public event EventHandler OnKeyActionCounterSetting; // ｶｳﾝﾀ設定
    public event EventHandler OnKeyActionExpansion;      // 選択区間を拡大
    public event EventHandler OnKeyActionReduction;      // 選択区間を縮小
    public event EventHandler OnKeyActionAllSelect;      // 全選択
    public event EventHandler OnKeyActionPlayRangeMoveRight;  // 再生範囲選択右
    public event EventHandler OnKeyActionPlayRangeMoveLeft;   // 再生範囲選択左
    public event EventHandler OnKeyActionVolumeUp;       // 音量 +
    public event EventHandler OnKeyActionVolumeDown;     // 音量 -
    public event EventHandler OnKeyActionIndexAdd;       // INDEX追加    
    public event EventHandler OnKeyActionIndexRemove;    // INDEX削除
    public event EventHandler OnKeyActionIndexMoveNext;  // INDEX移動

    /// <summary>
    /// No KeyAction member corresponds to these nine events, so executeKeyAction never raises them.
    /// They fire only when their protected raise methods are called from this class or a derived
    /// class.
    /// </summary>
    public event EventHandler OnKeyActionDelete;   // DELETE
    public event EventHandler OnKeyActionRename;   // 改名
    public event EventHandler OnKeyActionUndo;     // 元に戻す
    public event EventHandler OnKeyActionCut;      // ｶｯﾄ
    public event EventHandler OnKeyActionCopy;     // ｺﾋﾟｰ
    public event EventHandler OnKeyActionPaste;    // ﾍﾟｰｽﾄ
    public event EventHandler OnKeyActionSelectAll;     // 全選択
    public event EventHandler OnKeyActionRefresh;       // 更新
    public event EventHandler OnKeyActionShowManual;        // ﾏﾆｭｱﾙ

    /// <summary>
    /// When true, the next KeyActionManager_KeyUp reloads the key settings from the registry
    /// through SetRegItem and then clears the flag. The constructor starts it at true. Setting it
    /// back to true from outside forces a reread on the next key-up.
    /// </summary>
    public bool m_KeySetStatus;

    /// <summary>このｸﾗｽの唯ｲﾂのｲﾝｽﾀﾝｽ</summary>
    private static CKeyActionManager m_ActionMan = null;
    /// <summary>ﾚｼﾞｽﾄﾘ管理</summary>
    private CommonSource.RegistryManager m_RegMgr = null;

    /// <summary>
    /// These hold the strings loaded by SetRegItem. m_strKey is the comma-separated list that
    /// KeyActionManager_KeyUp matches against, and the other two hold the values read under
    /// REG_KEY_SETTINGACTION and REG_KEY_SETTINGFOOT. All three stay empty until the first key-up
    /// loads them.
    /// </summary>
    private string m_strItem;
    private string m_strKey;
    private string m_strFoot;

    /// <summary>
    /// m_DictKey maps a Keys value to the text shown to the user, and several values may share one
    /// text: every Shift variant shows as "Shift". m_StringKey maps Keys enum names, plus aliases
    /// such as "Ctrl" and "PageUp", back to values. SetKeyDictionary fills both.
    /// </summary>
    private Dictionary<Keys, string> m_DictKey;
    private Dictionary<string, Keys> m_StringKey;

    /// <summary>
    /// ｲﾝｽﾀﾝｽの取得
    /// </summary>
    public static CKeyActionManager GetInstance()
    {
        // The instance is created on the first call and the same one is returned afterwards. The
        // constructor is public, so an instance built with new is a separate object with its own
        // handlers and its own loaded settings.
        if (m_ActionMan == null)
        {
            m_ActionMan = new CKeyActionManager();
        }
        return (m_ActionMan);
    }

    /// <summary>
    /// ｺﾝｽﾄﾗｸﾀ
    /// </summary>
    public CKeyActionManager()
    {
        m_DictKey = new Dictionary<Keys, string>();
        m_StringKey = new Dictionary<string, Keys>();

        m_strItem = string.Empty;
        m_strKey = string.Empty;
        m_strFoot = string.Empty;
        // Starting at true moves the registry read out of the constructor and into the first
        // KeyActionManager_KeyUp.
        m_KeySetStatus = true;

        m_RegMgr = RegistryManager.GetInstance();

        // This runs last, so both dictionaries already exist. Dictionary.Add throws on a repeated
        // key, so calling SetKeyDictionary a second time on the same instance throws.
        SetKeyDictionary();

    }

    /// <summary>
    /// Dispose(bool) has an empty body here. It is virtual so that a derived class can override it
    /// with its own cleanup.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    /// <summary>
    /// キーの文字列化
    /// </summary>
    /// <param name="keymodifie">Keys</param>
    /// <param name="keycode">Keys</param>
    /// <returns>string</returns>
    public string GetKeyToString(Keys keymodifie, Keys keycode)
    {
        string strModifie = null;
        string strKeyCode = null;

        strModifie = string.Empty;
        strKeyCode = string.Empty;

        // A value missing from m_DictKey leaves its text empty. For example, a combined modifier
        // such as Keys.Control | Keys.Shift is not a key of the dictionary, so the result is just
        // the key's own text.
        if (m_DictKey.ContainsKey(keymodifie))
        {
            m_DictKey.TryGetValue(keymodifie, out strModifie);
        }

        if (m_DictKey.ContainsKey(keycode))
        {
            m_DictKey.TryGetValue(keycode, out strKeyCode);
        }

        // Equal texts return a single copy. Keys.Control with Keys.ControlKey gives "Ctrl" rather
        // than "Ctrl+Ctrl", and two unknown values give an empty string.
        if (strModifie.CompareTo(strKeyCode) == 0)
        {
            return strKeyCode;
        }

        // The plus sign is added only when both parts have text. Keys.Control with Keys.A gives
        // "Ctrl+A", while Keys.None (absent from the dictionary) with Keys.A gives "A".
        if (strModifie != string.Empty && strKeyCode != string.Empty)
        {
            strModifie += "+";
        }

        return strModifie + strKeyCode;
    }

    /// <summary>
    /// Looks up a single Keys name or alias with the dictionary's case-sensitive string comparison,
    /// so "Ctrl" and "Control" both give Keys.Control but "ctrl" does not. An unknown name, or a
    /// combined one such as "Control+Space", leaves the out value at default(Keys), which is
    /// Keys.None. A null argument makes TryGetValue throw.
    /// </summary>
    public Keys GetStringToKey(string strKey)
    {
        Keys key = Keys.None;
        m_StringKey.TryGetValue(strKey, out key);
        return key;
    }

    /// <summary>
    /// Display texts and parse names are not mirror images. Digits display as "1" but parse from
    /// "D1", and the left, right and generic Shift, Ctrl and Alt keys display as the plain modifier
    /// without having their own parse name. As a result, a string from GetKeyToString does not
    /// always convert back through GetStringToKey.
    /// </summary>
    public void SetKeyDictionary()
    {
        // Letters use the same spelling for display and parsing. Each pair fills both directions
        // for one key.
        m_DictKey.Add(Keys.A, "A");
        m_StringKey.Add("A", Keys.A);
        m_DictKey.Add(Keys.B, "B");
        m_StringKey.Add("B", Keys.B);
        m_DictKey.Add(Keys.C, "C");
        m_StringKey.Add("C", Keys.C);
        m_DictKey.Add(Keys.D, "D");
        m_StringKey.Add("D", Keys.D);
        m_DictKey.Add(Keys.E, "E");
        m_StringKey.Add("E", Keys.E);
        m_DictKey.Add(Keys.F, "F");
        m_StringKey.Add("F", Keys.F);
        m_DictKey.Add(Keys.G, "G");
        m_StringKey.Add("G", Keys.G);
        m_DictKey.Add(Keys.H, "H");
        m_StringKey.Add("H", Keys.H);
        m_DictKey.Add(Keys.I, "I");
        m_StringKey.Add("I", Keys.I);
        m_DictKey.Add(Keys.J, "J");
        m_StringKey.Add("J", Keys.J);
        m_DictKey.Add(Keys.K, "K");
        m_StringKey.Add("K", Keys.K);
        m_DictKey.Add(Keys.L, "L");
        m_StringKey.Add("L", Keys.L);
        m_DictKey.Add(Keys.N, "N");
        m_StringKey.Add("N", Keys.N);
        m_DictKey.Add(Keys.M, "M");
        m_StringKey.Add("M", Keys.M);
        m_DictKey.Add(Keys.O, "O");
        m_StringKey.Add("O", Keys.O);
        m_DictKey.Add(Keys.P, "P");
        m_StringKey.Add("P", Keys.P);
        m_DictKey.Add(Keys.Q, "Q");
        m_StringKey.Add("Q", Keys.Q);
        m_DictKey.Add(Keys.R, "R");
        m_StringKey.Add("R", Keys.R);
        m_DictKey.Add(Keys.S, "S");
        m_StringKey.Add("S", Keys.S);
        m_DictKey.Add(Keys.T, "T");
        m_StringKey.Add("T", Keys.T);
        m_DictKey.Add(Keys.U, "U");
        m_StringKey.Add("U", Keys.U);
        m_DictKey.Add(Keys.V, "V");
        m_StringKey.Add("V", Keys.V);
        m_DictKey.Add(Keys.W, "W");
        m_StringKey.Add("W", Keys.W);
        m_DictKey.Add(Keys.X, "X");
        m_StringKey.Add("X", Keys.X);
        m_DictKey.Add(Keys.Y, "Y");
        m_StringKey.Add("Y", Keys.Y);
        m_DictKey.Add(Keys.Z, "Z");
        m_StringKey.Add("Z", Keys.Z);
        // Top-row and keypad digits get different display texts so the user can tell them apart.
        // Their parse names follow the Keys enum: D0 and NumPad0.
        m_DictKey.Add(Keys.D0, "0");
        m_DictKey.Add(Keys.NumPad0, "0(テンキー)");
        m_StringKey.Add("D0", Keys.D0);
        m_StringKey.Add("NumPad0", Keys.NumPad0);
        m_DictKey.Add(Keys.D1, "1");
        m_DictKey.Add(Keys.NumPad1, "1(テンキー)");
        m_StringKey.Add("D1", Keys.D1);
        m_StringKey.Add("NumPad1", Keys.NumPad1);
        m_DictKey.Add(Keys.D2, "2");
        m_DictKey.Add(Keys.NumPad2, "2(テンキー)");
        m_StringKey.Add("D2", Keys.D2);
        m_StringKey.Add("NumPad2", Keys.NumPad2);
        m_DictKey.Add(Keys.D3, "3");
        m_DictKey.Add(Keys.NumPad3, "3(テンキー)");
        m_StringKey.Add("D3", Keys.D3);
        m_StringKey.Add("NumPad3", Keys.NumPad3);
        m_DictKey.Add(Keys.D4, "4");
        m_DictKey.Add(Keys.NumPad4, "4(テンキー)");
        m_StringKey.Add("D4", Keys.D4);
        m_StringKey.Add("NumPad4", Keys.NumPad4);
        m_DictKey.Add(Keys.D5, "5");
        m_DictKey.Add(Keys.NumPad5, "5(テンキー)");
        m_StringKey.Add("D5", Keys.D5);
        m_StringKey.Add("NumPad5", Keys.NumPad5);
        m_DictKey.Add(Keys.D6, "6");
        m_DictKey.Add(Keys.NumPad6, "6(テンキー)");
        m_StringKey.Add("D6", Keys.D6);
        m_StringKey.Add("NumPad6", Keys.NumPad6);
        m_DictKey.Add(Keys.D7, "7");
        m_DictKey.Add(Keys.NumPad7, "7(テンキー)");
        m_StringKey.Add("D7", Keys.D7);
        m_StringKey.Add("NumPad7", Keys.NumPad7);
        m_DictKey.Add(Keys.D8, "8");
        m_DictKey.Add(Keys.NumPad8, "8(テンキー)");
        m_StringKey.Add("D8", Keys.D8);
        m_StringKey.Add("NumPad8", Keys.NumPad8);
        m_DictKey.Add(Keys.D9, "9");
        m_DictKey.Add(Keys.NumPad9, "9(テンキー)");
        m_StringKey.Add("D9", Keys.D9);
        m_StringKey.Add("NumPad9", Keys.NumPad9);
        m_DictKey.Add(Keys.F1, "F1");
        m_StringKey.Add("F1", Keys.F1);
        m_DictKey.Add(Keys.F2, "F2");
        m_StringKey.Add("F2", Keys.F2);
        m_DictKey.Add(Keys.F3, "F3");
        m_StringKey.Add("F3", Keys.F3);
        m_DictKey.Add(Keys.F4, "F4");
        m_StringKey.Add("F4", Keys.F4);
        m_DictKey.Add(Keys.F5, "F5");
        m_StringKey.Add("F5", Keys.F5);
        m_DictKey.Add(Keys.F6, "F6");
        m_StringKey.Add("F6", Keys.F6);
        m_DictKey.Add(Keys.F7, "F7");
        m_StringKey.Add("F7", Keys.F7);
        m_DictKey.Add(Keys.F8, "F8");
        m_StringKey.Add("F8", Keys.F8);
        m_DictKey.Add(Keys.F9, "F9");
        m_StringKey.Add("F9", Keys.F9);
        m_DictKey.Add(Keys.F10, "F10");
        m_StringKey.Add("F10", Keys.F10);
        m_DictKey.Add(Keys.F11, "F11");
        m_StringKey.Add("F11", Keys.F11);
        m_DictKey.Add(Keys.F12, "F12");
        m_StringKey.Add("F12", Keys.F12);

        m_DictKey.Add(Keys.Escape, "ESC");
        m_StringKey.Add("Escape", Keys.Escape);

        // Both "CapsLock" and "Capital" parse to Keys.Capital.
        m_DictKey.Add(Keys.Capital, "Caps Lock");
        m_StringKey.Add("CapsLock", Keys.Capital);
        m_StringKey.Add("Capital", Keys.Capital);

        // Keys.Shift is the modifier flag, while ShiftKey, LShiftKey and RShiftKey are the
        // physical keys. All four display as "Shift", which is what lets GetKeyToString collapse a
        // Shift modifier paired with the Shift key itself into one word.
        m_DictKey.Add(Keys.Shift, "Shift");
        m_DictKey.Add(Keys.ShiftKey, "Shift");
        m_DictKey.Add(Keys.RShiftKey, "Shift");
        m_DictKey.Add(Keys.LShiftKey, "Shift");
        m_StringKey.Add("Shift", Keys.Shift);
        m_StringKey.Add("ShiftKey", Keys.ShiftKey);

        m_DictKey.Add(Keys.Control, "Ctrl");
        m_DictKey.Add(Keys.ControlKey, "Ctrl");
        m_DictKey.Add(Keys.RControlKey, "Ctrl");
        m_DictKey.Add(Keys.LControlKey, "Ctrl");
        m_StringKey.Add("Control", Keys.Control);
        m_StringKey.Add("ControlKey", Keys.ControlKey);
        m_StringKey.Add("Ctrl", Keys.Control);

        // Keys.Menu and its left and right forms are the Alt keys. Only the name "Alt" parses
        // back, and it gives the Alt modifier flag.
        m_DictKey.Add(Keys.Alt, "Alt");
        m_DictKey.Add(Keys.Menu, "Alt");
        m_DictKey.Add(Keys.RMenu, "Alt");
        m_DictKey.Add(Keys.LMenu, "Alt");
        m_StringKey.Add("Alt", Keys.Alt);

        m_DictKey.Add(Keys.IMENonconvert, "無変換");
        m_StringKey.Add("IMENonconvert", Keys.IMENonconvert);

        m_DictKey.Add(Keys.IMEConvert, "変換");
        m_StringKey.Add("IMEConvert", Keys.IMEConvert);

        m_DictKey.Add(Keys.Space, "Space");
        m_StringKey.Add("Space", Keys.Space);

        m_DictKey.Add(Keys.Back, "Back space");
        m_StringKey.Add("Back", Keys.Back);

        m_DictKey.Add(Keys.Insert, "Ins");
        m_StringKey.Add("Insert", Keys.Insert);

        m_DictKey.Add(Keys.Home, "Home");
        m_StringKey.Add("Home", Keys.Home);

        // Prior and Next are the Keys names for Page Up and Page Down, and both spellings of each
        // parse to the same value.
        m_DictKey.Add(Keys.Prior, "PgUp");
        m_StringKey.Add("PageUp", Keys.Prior);
        m_StringKey.Add("Prior", Keys.Prior);

        m_DictKey.Add(Keys.Next, "PgDown");
        m_StringKey.Add("PageDown", Keys.Next);
        m_StringKey.Add("Next", Keys.Next);

        m_DictKey.Add(Keys.Delete, "Del");
        m_StringKey.Add("Delete", Keys.Delete);

        m_DictKey.Add(Keys.End, "End");
        m_StringKey.Add("End", Keys.End);

        m_DictKey.Add(Keys.Up, "↑");
        m_StringKey.Add("Up", Keys.Up);
        m_DictKey.Add(Keys.Down, "↓");
        m_StringKey.Add("Down", Keys.Down);
        m_DictKey.Add(Keys.Left, "←");
        m_StringKey.Add("Left", Keys.Left);
        m_DictKey.Add(Keys.Right, "→");
        m_StringKey.Add("Right", Keys.Right);

    }

    //----------------------------------------------------------------------------
    #region + イベント発行

    protected void raise_OnKeyActionPlay(object sender, EventArgs e)
    {
        // The delegate is copied to a local first, so a handler removed on another thread between
        // the null check and the call cannot leave it null. With no subscribers, nothing happens.
        // Every raise method below follows this pattern.
        EventHandler handler = OnKeyActionPlay;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    /// <summary>
    /// This is raised for KeyAction.Prev; the event's name differs from the enum member's name.
    /// </summary>
    protected void raise_OnKeyActionBack(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionBack;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionNext(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionNext;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionFastForward(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionFastForward;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionFastRewind(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionFastRewind;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionSpeedUp(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionSpeedUp;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionSpeedDown(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionSpeedDown;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionRewind(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionRewind;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionCounterCopy(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionCounterCopy;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionCounterSetting(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionCounterSetting;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionExpansion(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionExpansion;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionReduction(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionReduction;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionAllSelect(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionAllSelect;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionPlayRangeMoveRight(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionPlayRangeMoveRight;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionPlayRangeMoveLeft(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionPlayRangeMoveLeft;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionVolumeUp(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionVolumeUp;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionVolumeDown(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionVolumeDown;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionIndexAdd(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionIndexAdd;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionIndexRemove(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionIndexRemove;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionIndexMoveNext(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionIndexMoveNext;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    /// <summary>
    /// These raise methods are protected, so outside code can reach the matching events only by
    /// subscribing, never by raising them.
    /// </summary>
    protected void raise_OnKeyActionDelete(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionDelete;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionRename(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionRename;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionUndo(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionUndo;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionCut(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionCut;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionCopy(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionCopy;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionPaste(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionPaste;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionSelectAll(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionSelectAll;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionRefresh(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionRefresh;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    protected void raise_OnKeyActionShowManual(object sender, EventArgs e)
    {
        EventHandler handler = OnKeyActionShowManual;
        if (handler != null)
        {
            handler(sender, e);
        }
    }

    #endregion

    //----------------------------------------------------------------------------
    #region + イベントハンドラ設定
    
    public void AddOnKeyActionBack(EventHandler handler)
    {
        // This is the same as += on the public event. Attaching one handler twice makes it run
        // twice per key press, and removing a handler that was never attached does nothing. Every
        // Add/Remove pair below behaves alike.
        OnKeyActionBack += handler;
    }

    public void RemoveOnKeyActionBack(EventHandler handler)
    {
        OnKeyActionBack -= handler;
    }

    public void AddOnKeyActionPlay(EventHandler handler)
    {
        OnKeyActionPlay += handler;
    }

    public void RemoveOnKeyActionPlay(EventHandler handler)
    {
        OnKeyActionPlay -= handler;
    }

    public void AddOnKeyActionNext(EventHandler handler)
    {
        OnKeyActionNext += handler;
    }

    public void RemoveOnKeyActionNext(EventHandler handler)
    {
        OnKeyActionNext -= handler;
    }

    public void AddOnKeyActionFastForward(EventHandler handler)
    {
        OnKeyActionFastForward += handler;
    }

    public void RemoveOnKeyActionFastForward(EventHandler handler)
    {
        OnKeyActionFastForward -= handler;
    }

    public void AddOnKeyActionFastRewind(EventHandler handler)
    {
        OnKeyActionFastRewind += handler;
    }

    public void RemoveOnKeyActionFastRewind(EventHandler handler)
    {
        OnKeyActionFastRewind -= handler;
    }

    public void AddOnKeyActionSpeedUp(EventHandler handler)
    {
        OnKeyActionSpeedUp += handler;
    }

    public void RemoveOnKeyActionSpeedUp(EventHandler handler)
    {
        OnKeyActionSpeedUp -= handler;
    }

    public void AddOnKeyActionSpeedDown(EventHandler handler)
    {
        OnKeyActionSpeedDown += handler;
    }

    public void RemoveOnKeyActionSpeedDown(EventHandler handler)
    {
        OnKeyActionSpeedDown -= handler;
    }

    public void AddOnKeyActionRewind(EventHandler handler)
    {
        OnKeyActionRewind += handler;
    }

    public void RemoveOnKeyActionRewind(EventHandler handler)
    {
        OnKeyActionRewind -= handler;
    }

    public void AddOnKeyActionCounterCopy(EventHandler handler)
    {
        OnKeyActionCounterCopy += handler;
    }

    public void RemoveOnKeyActionCounterCopy(EventHandler handler)
    {
        OnKeyActionCounterCopy -= handler;
    }

    public void AddOnKeyActionCounterSetting(EventHandler handler)
    {
        OnKeyActionCounterSetting += handler;
    }

    public void RemoveOnKeyActionCounterSetting(EventHandler handler)
    {
        OnKeyActionCounterSetting -= handler;
    }

    public void AddOnKeyActionExpansion(EventHandler handler)
    {
        OnKeyActionExpansion += handler;
    }

    public void RemoveOnKeyActionExpansion(EventHandler handler)
    {
        OnKeyActionExpansion -= handler;
    }

    public void AddOnKeyActionReduction(EventHandler handler)
    {
        OnKeyActionReduction += handler;
    }

    public void RemoveOnKeyActionReduction(EventHandler handler)
    {
        OnKeyActionReduction -= handler;
    }

    public void AddOnKeyActionAllSelect(EventHandler handler)
    {
        OnKeyActionAllSelect += handler;
    }

    public void RemoveOnKeyActionAllSelect(EventHandler handler)
    {
        OnKeyActionAllSelect -= handler;
    }

    public void AddOnKeyActionPlayRangeMoveRight(EventHandler handler)
    {
        OnKeyActionPlayRangeMoveRight += handler;
    }

    public void RemoveOnKeyActionPlayRangeMoveRight(EventHandler handler)
    {
        OnKeyActionPlayRangeMoveRight -= handler;
    }

    public void AddOnKeyActionPlayRangeMoveLeft(EventHandler handler)
    {
        OnKeyActionPlayRangeMoveLeft += handler;
    }

    public void RemoveOnKeyActionPlayRangeMoveLeft(EventHandler handler)
    {
        OnKeyActionPlayRangeMoveLeft -= handler;
    }

    public void AddOnKeyActionVolumeUp(EventHandler handler)
    {
        OnKeyActionVolumeUp += handler;
    }

    public void RemoveOnKeyActionVolumeUp(EventHandler handler)
    {
        OnKeyActionVolumeUp -= handler;
    }

    public void AddOnKeyActionVolumeDown(EventHandler handler)
    {
        OnKeyActionVolumeDown += handler;
    }

    public void RemoveOnKeyActionVolumeDown(EventHandler handler)
    {
        OnKeyActionVolumeDown -= handler;
    }

    public void AddOnKeyActionIndexAdd(EventHandler handler)
    {
        OnKeyActionIndexAdd += handler;
    }

    public void RemoveOnKeyActionIndexAdd(EventHandler handler)
    {
        OnKeyActionIndexAdd -= handler;
    }

    public void AddOnKeyActionIndexRemove(EventHandler handler)
    {
        OnKeyActionIndexRemove += handler;
    }

    public void RemoveOnKeyActionIndexRemove(EventHandler handler)
    {
        OnKeyActionIndexRemove -= handler;
    }
    public void AddOnKeyActionIndexMoveNext(EventHandler handler)
    {
        OnKeyActionIndexMoveNext += handler;
    }

    public void RemoveOnKeyActionIndexMoveNext(EventHandler handler)
    {
        OnKeyActionIndexMoveNext -= handler;
    }

    public void AddOnKeyActionDelete(EventHandler handler)
    {
        OnKeyActionDelete += handler;
    }

    public void RemoveOnKeyActionDelete(EventHandler handler)
    {
        OnKeyActionDelete -= handler;
    }

    public void AddOnKeyActionRename(EventHandler handler)
    {
        OnKeyActionRename += handler;
    }

    public void RemoveOnKeyActionRename(EventHandler handler)
    {
        OnKeyActionRename -= handler;
    }

    public void AddOnKeyActionUndo(EventHandler handler)
    {
        OnKeyActionUndo += handler;
    }

    public void RemoveOnKeyActionUndo(EventHandler handler)
    {
        OnKeyActionUndo -= handler;
    }

    public void AddOnKeyActionCut(EventHandler handler)
    {
        OnKeyActionCut += handler;
    }

    public void RemoveOnKeyActionCut(EventHandler handler)
    {
        OnKeyActionCut -= handler;
    }

    public void AddOnKeyActionCopy(EventHandler handler)
    {
        OnKeyActionCopy += handler;
    }

    public void RemoveOnKeyActionCopy(EventHandler handler)
    {
        OnKeyActionCopy -= handler;
    }

    public void AddOnKeyActionPaste(EventHandler handler)
    {
        OnKeyActionPaste += handler;
    }

    public void RemoveOnKeyActionPaste(EventHandler handler)
    {
        OnKeyActionPaste -= handler;
    }
    public void AddOnKeyActionSelectAll(EventHandler handler)
    {
        OnKeyActionSelectAll += handler;
    }

    public void RemoveOnKeyActionSelectAll(EventHandler handler)
    {
        OnKeyActionSelectAll -= handler;
    }

    public void AddOnKeyActionRefresh(EventHandler handler)
    {
        OnKeyActionRefresh += handler;
    }

    public void RemoveOnKeyActionRefresh(EventHandler handler)
    {
        OnKeyActionRefresh -= handler;
    }

    public void AddOnKeyActionShowManual(EventHandler handler)
    {
        OnKeyActionShowManual += handler;
    }

    public void RemoveOnKeyActionShowManual(EventHandler handler)
    {
        OnKeyActionShowManual -= handler;
    }

    #endregion

    /// <summary>
    /// Reads the three key-setting strings from the KeySettings/Setting area of the registry. When
    /// a read returns null, the field takes the RegistryManager default for that setting rather
    /// than keeping its previous value.
    /// </summary>
    public void SetRegItem()
    {

        object objKey;
        object objFoot;

        objKey = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                       RegistryManager.Kind.Setting, 
                                       REG_KEY_SETTINGACTION);
        // ToString is applied to whatever object the read returns, so a non-string value still
        // ends up as text.
        if (objKey != null)
        {
            m_strItem = objKey.ToString();
        }
        else
        {
            m_strItem = RegistryManager.DEFAULT_KEYSETTING_KEY_ACTION;
        }

        // This is the string KeyActionManager_KeyUp splits on commas. Its entry order must follow
        // the KeyAction numbering, because an entry's position selects the action.
        objKey = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                       RegistryManager.Kind.Setting, 
                                       REG_KEY_SETTINGKEY);
        if (objKey != null)
        {
            m_strKey = objKey.ToString();
        }
        else
        {
            m_strKey = RegistryManager.DEFAULT_KEYSETTING_KEY_CODE;
        }

        objFoot = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                        RegistryManager.Kind.Setting, 
                                        REG_KEY_SETTINGFOOT);
        if (objFoot != null)
        {
            m_strFoot = objFoot.ToString();
        }
        else
        {
            m_strFoot = RegistryManager.DEFAULT_KEYSETTING_FOOT_ACTION;
        }
    }

    /// <summary>
    /// Maps each of the first twenty KeyAction values, Prev (0) through IndexMoveNext (19), to its
    /// event. START_RECORD (20) and later members, or any other integer cast to KeyAction, match no
    /// case and raise nothing.
    /// </summary>
    private void executeKeyAction(KeyAction action_id)
    {
        switch (action_id)
        {
            case KeyAction.Prev:            // 前録再生 
                // Handlers receive this manager as sender and a null EventArgs, so they must not
                // dereference e.
                raise_OnKeyActionBack(this, null);
                break;
            case KeyAction.Play:            // 再生/ﾎﾟｰｽﾞ 
                raise_OnKeyActionPlay(this, null);
                break;
            case KeyAction.Next:            // 後録再生 
                raise_OnKeyActionNext(this, null);
                break;
            case KeyAction.FastRewind:      // 早戻し再生 
                raise_OnKeyActionFastRewind(this, null);
                break;
            case KeyAction.FastForward:     // 早送り再生 
                raise_OnKeyActionFastForward(this, null);
                break;
            case KeyAction.SpeedUp:         //ｽﾋﾟｰﾄﾞ+ 
                raise_OnKeyActionSpeedUp(this, null);
                break;
            case KeyAction.SpeedDown:       //ｽﾋﾟｰﾄﾞ-
                raise_OnKeyActionSpeedDown(this, null);
                break;
            case KeyAction.Rewind:          //巻き戻し
                raise_OnKeyActionRewind(this, null);
                break;
            case KeyAction.CounterCopy:     //ｶｳﾝﾀ複写
                raise_OnKeyActionCounterCopy(this, null);
                break;
            case KeyAction.CounterSetting:  //ｶｳﾝﾀ設定
                raise_OnKeyActionCounterSetting(this, null);
                break;
            case KeyAction.Expansion:       //選択区間を拡大
                raise_OnKeyActionExpansion(this, null);
                break;
            case KeyAction.Reduction:       //選択区間を縮小
                raise_OnKeyActionReduction(this, null);
                break;
            case KeyAction.AllSelect:       //全選択
                raise_OnKeyActionAllSelect(this, null);
                break;
            case KeyAction.PlayRangeMoveRight: //再生範囲選択右
                raise_OnKeyActionPlayRangeMoveRight(this, null);
                break;
            case KeyAction.PlayRangeMoveLeft:  //再生範囲選択左
                raise_OnKeyActionPlayRangeMoveLeft(this, null);
                break;
            case KeyAction.VolumeUp:        //音量 +
                raise_OnKeyActionVolumeUp(this, null);
                break;
            case KeyAction.VolumeDown:      //音量 -
                raise_OnKeyActionVolumeDown(this, null);
                break;
            case KeyAction.IndexAdd:        //INDEX追加
                raise_OnKeyActionIndexAdd(this, null);
                break;
            case KeyAction.IndexRemove:     //INDEX削除
                raise_OnKeyActionIndexRemove(this, null);
                break;
            case KeyAction.IndexMoveNext:   //INDEX移動
                raise_OnKeyActionIndexMoveNext(this, null);
                break;
        }

    }

    /// <summary>
    /// Finds the position of the released key combination in the stored list and fires the action
    /// with that index. The comparison is exact on e.KeyData, so an extra modifier prevents a
    /// match: Ctrl+Shift+Space does not match a stored "Control+Space".
    /// </summary>
    public void KeyActionManager_KeyUp(KeyEventArgs e)
    {
        string strKeyCode = string.Empty;

        // Settings load on the first call, or on the first call after m_KeySetStatus is set back
        // to true. Registry changes made in between are not seen until the flag is reset.
        if (m_KeySetStatus)
        {
            SetRegItem();
            m_KeySetStatus = false;
        }

        // This text, for example "Control+Space" for Ctrl+Space, goes only to Debug output, which
        // is emitted only when DEBUG is defined. The matching below uses e.KeyData instead.
        strKeyCode = ((Keys)e.KeyCode).ToString();

        // Keys.ToString gives "None" when no modifier is held, so the prefix is added only when
        // Shift, Control or Alt is down.
        if (((Keys)e.Modifiers).ToString().CompareTo("None") != 0)
        {
            strKeyCode = ((Keys)e.Modifiers).ToString() + "+" + strKeyCode;
            Debug.WriteLine("strKey=" + strKeyCode);
        }

        // An empty m_strKey splits into one empty entry, which fails to parse and matches nothing.
        // Entry i triggers KeyAction i: with "D1,Control+Space", pressing Ctrl+Space matches entry
        // 1 and raises Play.
        string[] storedKeys = m_strKey.Split(',');

        for (int i = 0; i < storedKeys.Length; i++)
        {
            // A stored entry is a Keys name, such as "Control+Space" or "D1", not the display
            // text from GetKeyToString such as "Ctrl+Space" or "1". It is compared as a Keys
            // value, since names sharing a value ("PageUp"/"Prior") may be written either way.
            Keys stored;
            // Replacing '+' with ',' lets Enum.TryParse OR the named flags together, so
            // "Control+Space" becomes Keys.Control | Keys.Space, the same value KeyData holds for
            // that press. Parsing is case-sensitive. An entry that fails to parse is skipped but
            // still occupies its index, so later entries keep their action numbers.
            if (Enum.TryParse(storedKeys[i].Replace('+', ','), out stored) && stored == e.KeyData)
            {
                if (i != -1)
                {
                    // The index is cast straight to KeyAction, so a twenty-first entry becomes
                    // START_RECORD and, through executeKeyAction, raises nothing.
                    executeKeyAction((KeyAction)i);
                }
                // The loop stops at the first match. If the same combination is stored twice, only
                // the action with the lower index fires.
                break;
            }
            
        }

    }

}
