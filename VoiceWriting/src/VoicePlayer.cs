/*
 * Plays a list of voice files one at a time through a single shared instance, which GetInstance
 * creates on its first call. Play, Pause, Stop and WndProc change _playStatus, open or close
 * _curSound, and report a state id to MainController that depends on whether the list has earlier
 * or later entries. The playback range and seek point come from zoom-slider values stored by
 * SetZoomSliderInfo, converted to milliseconds against the sound's total time. A background thread
 * started in the constructor raises OnChangePlayInfo every 100 ms while the status is Play. That
 * thread and the caller's thread share _curSound, _playStatus and one reused PlayInfoEventArgs.
 * SetProperty supplies the window whose handle is passed to Open, so it has to run before a sound
 * that is not yet open is played.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace VoiceWriting
{
    /// <summary>
    /// 音声プレイヤークラス
    /// </summary>
    public class VoicePlayer : IDisposable
    {
        #region プレイアクション
        /// <summary>
        /// Chooses which list entry Play takes. Every action except Continue closes the current
        /// sound first and lets preparePlay move the seek point to the start of the range.
        /// </summary>
        public enum PlayAction
        {
            Play,       // 再生
            Continue,   // 再開
            Next,       // 次へ
            Prev,       // 前へ
        }
        #endregion
        #region プレイステータス
        /// <summary>
        /// Only Play lets the polling thread send updates. Pause is set by Pause and by message
        /// 1125, and Idle is set by Stop, Reset and any failed start.
        /// </summary>
        public enum PlayStatus
        {
            Idle,       // アイドル状態
            Play,       // 再生中
            Pause,      // 一時停止中
        }
        #endregion

        #region プレイ情報デリゲート
        /// <summary>
        /// Handlers always receive the same shared PlayInfoEventArgs object, which is cleared and
        /// refilled for each notification, so a handler that keeps the reference will later see
        /// other values.
        /// </summary>
        public delegate void ChangePlayInfoDelegate(PlayInfoEventArgs e);
        #endregion

        #region フィールド
        /// <summary>
        /// Created on the first GetInstance call and never replaced afterwards.
        /// </summary>
        private static VoicePlayer _instance;
        /// <summary>
        /// Its Handle is passed to PlayVoiceSound.Open whenever a sound is not yet open. It stays
        /// null until SetProperty is called.
        /// </summary>
        private Control _window;
        private VWSoundWrapper _vwSoundWrapper;
        /// <summary>
        /// Starts as an empty list from the constructor and is replaced by SetProperty. Count,
        /// Current, Next and Prev on it decide what plays next.
        /// </summary>
        private PlayVoiceList _playList;
        /// <summary>
        /// Read by the polling thread without taking a lock, which is why statusPolling copies it
        /// into a local first.
        /// </summary>
        private PlayVoiceSound _curSound;
        private PlayStatus _playStatus;
        private Thread _pollingThread;
        /// <summary>
        /// One instance is reused by Play, WndProc, Reset and the polling thread, each calling
        /// Clear before filling it.
        /// </summary>
        private PlayInfoEventArgs _playInfoEventArgs;
        private MainController _mainCtrl;

        private CommonSource.RegistryManager m_RegMgr;
        /// <summary>
        /// Marked volatile so that a value written on one thread is read fresh on another.
        /// SetZoomSliderInfo sets it to true, and DoSeek exposes it for reading and clearing.
        /// </summary>
        private volatile bool m_DoSeek;
        /// <summary>
        /// Holds the time counter captured by Pause. WndProc reports it as CurrentTime, and Play,
        /// Stop, Reset and the end-of-playback path reset it to 0.
        /// </summary>
        private long m_TimeAtPause;
        /// <summary>
        /// The four slider values are in slider units, not milliseconds. preparePlay and
        /// SetZoomSliderInfo scale each one by TotalTime / m_ZoomWndSize.
        /// </summary>
        private long m_SliderPos;
        private long m_SliderSize;
        private long m_BaseLinePos;
        private long m_ZoomWndSize;
        #endregion
        #region プロパティ
        private string _fileName;
        /// <summary>
        /// ファイル名の取得
        /// </summary>
        public string FileName
        {
            get
            {
                // Returns an empty string, never null, when no sound is selected.
                string retVal = string.Empty;
                if (_curSound != null) {
                    retVal = _curSound.FileName;
                }
                return retVal;
            }
        }
        private bool _canPlay;
        /// <summary>
        /// 再生可能状態の取得/セット
        /// </summary>
        public bool CanPlay
        {
            get { return _canPlay; }
            set { _canPlay = value; }
        }
        /// <summary>
        /// 再生する音声情報あるかどうかの取得
        /// </summary>
        public bool HasPlaySound
        {
            get
            {
                bool retVal = false;
                // A sound that is selected but not opened counts as having nothing to play.
                if (_curSound != null && _curSound.IsOpened) {
                    retVal = true;
                }
                return retVal;
            }
        }
        /// <summary>
        /// 次の音声が存在するかどうかの取得
        /// </summary>
        public bool HasNext
        {
            // Asks the play list directly, so the answer follows the list's current position and
            // not _curSound.
            get { return _playList.HasNext(); }
        }
        /// <summary>
        /// 前の音声が存在するかどうかの取得
        /// </summary>
        public bool HasPrev
        {
            get { return _playList.HasPrev(); }
        }
        /// <summary>
        /// プレイステータスの取得
        /// </summary>
        public PlayStatus Status
        {
            get { return _playStatus; }
        }
        /// <summary>
        /// 現在の音声情報の取得
        /// </summary>
        public PlayVoiceSound CurSound
        {
            get { return _curSound; }
        }
        private long _position;
        /// <summary>
        /// シーク位置（ミリ秒）の取得
        /// </summary>
        public Int64 Position
        {
            get { return _position; }
        }
        private long _startTime;
        /// <summary>
        /// 再生開始位置（ミリ秒）の取得
        /// </summary>
        public Int64 StartTime
        {
            get { return _startTime; }
        }
        private long _endTime;
        /// <summary>
        /// 再生終了位置（ミリ秒）の取得
        /// </summary>
        public Int64 EndTime
        {
            get { return _endTime; }
        }
        private double _speed;
        /// <summary>
        /// 再生速度の取得
        /// </summary>
        public double Speed
        {
            get { return _speed; }
        }
        private bool _pitch;
        /// <summary>
        /// ピッチフラグの取得
        /// </summary>
        public bool Pitch
        {
            get { return _pitch; }
        }
        private float _tone;
        /// <summary>
        /// トーンの取得/セット
        /// </summary>
        public float Tone
        {
            get { return _tone; }
            set { _tone = value; }
        }
        private float _noiseLevel;
        /// <summary>
        /// ノイズ除去の取得/セット
        /// </summary>
        public float NoiseLevel
        {
            get { return _noiseLevel; }
            set { _noiseLevel = value; }
        }
        private int _volume;
        /// <summary>
        /// 耳マークの取得/セット
        /// </summary>
        public int Volume
        {
            get { return _volume; }
            set
            {
                _volume = value;
                // Applied through the wrapper as soon as it is set, not stored per sound, so it
                // holds across changes of track.
                _vwSoundWrapper.VWSoundWrapSetVolume(value);
            }
        }
        private int _playCounter;
        /// <summary>
        /// 再生回数の取得/セット
        /// </summary>
        public int PlayCounter
        {
            get { return _playCounter; }
            set { _playCounter = value; }
        }
        /// <summary>
        /// リピートを行うかどうかのプロパティ
        /// </summary>
        public bool IsRepeat
        {
            get
            {
                // Reads the setting on every access. A missing or empty value falls back to
                // DEFAULT_REPEAT, and Boolean.Parse throws FormatException for any text other than
                // true or false.
                Object o = m_RegMgr.RegistryRead(CommonSource.RegistryManager.Category.PlayRangeSettings,
                                     CommonSource.RegistryManager.Kind.Setting,
                                     CommonSource.RegistryManager.REG_NAME_PLAYRANGE_REPEAT);
                bool ret = CommonSource.RegistryManager.DEFAULT_REPEAT;
                if (o != null && !String.IsNullOrEmpty(o.ToString()))
                {
                    ret = Boolean.Parse(o.ToString());
                }
                return ret;
            }
        }

        /// <summary>
        /// 複数の音声か判定するプロパティ
        /// </summary>
        public bool HasManySound
        {
            get
            {
                bool retVal = false;
                // True only for two or more entries. A single file, or an empty or null list,
                // gives false.
                if (_playList != null && 1 < _playList.Count())
                {
                    retVal = true;
                }
                return retVal;
            }
        }
        /// <summary>
        /// シーク要求フラグのプロパティ
        /// </summary>
        public bool DoSeek
        {
            get { return m_DoSeek; }
            set { m_DoSeek = value; }
        }
        #endregion
        #region イベント
        public event ChangePlayInfoDelegate OnChangePlayInfo;

        /// <summary>
        /// 再生情報変更通知を発行する
        /// </summary>
        /// <param name="value">再生情報</param>
        protected void raise_OnChangePlayInfo(PlayInfoEventArgs value)
        {
            // Copies the event delegate to a local first, so a handler that unsubscribes between
            // the null check and the call cannot leave a null to invoke.
            ChangePlayInfoDelegate handler = OnChangePlayInfo;
            if (handler != null)
            {
                handler.Invoke(value);
            }
        }
        #endregion
        #region パブリックメソッド
        #region コンストラクタ
        /// <summary>
        /// Private so that GetInstance is the only way to build the player.
        /// </summary>
        private VoicePlayer()
        {
            _mainCtrl = MainController.GetInstance();
            _playList = new PlayVoiceList();
            _playStatus = PlayStatus.Idle;
            _playInfoEventArgs = new PlayInfoEventArgs();
            _vwSoundWrapper = new VWSoundWrapper();
            _canPlay = true;
            m_RegMgr = CommonSource.RegistryManager.GetInstance();

            // The thread is a background thread, so it does not keep the process alive. It starts
            // polling straight away but skips each pass until a sound is selected and the status
            // is Play.
            _pollingThread = new Thread(new ThreadStart(statusPolling));
            _pollingThread.IsBackground = true;
            _pollingThread.Start();

            _speed = 1.0;
            _pitch = false;

        }
        #endregion
        #region デストラクタ・Dispose
        /// <summary>
        /// Stops any current sound and then aborts the polling thread, whose loop otherwise runs
        /// for as long as the thread is alive.
        /// </summary>
        private void dispose(bool isDisposing)
        {
            if (_curSound != null)
            {
                _curSound.Stop();
            }
            try
            {
                _pollingThread.Abort();
            }
            catch (ThreadAbortException tex)
            {
                System.Diagnostics.Debug.WriteLine("~VoicePlayer() threadEx->Message=" + tex.Message);
                _pollingThread = null;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("~VoicePlayer() e->Message=" + e.Message);
            }
        }

        /// <summary>
        /// Does work only when disposing is true. The class has no finalizer, so the false path
        /// does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose, free, destroy managed resources.
                dispose(disposing);
            }
        }

        // Dispose() calls Dispose(true).
        public void Dispose()
        {
            // Dispose of resources held by this instance.
            Dispose(true);

            // Suppress finalization of this disposed instance.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 区間セット
        /// <summary>
        /// 再生予定の区間を設定する
        /// </summary>
        /// <param name="starttime">開始位置（ミリ秒）</param>
        /// <param name="endtime">終了位置（ミリ秒）</param>
        /// <returns>0：成功　0以外：エラー</returns>
        private int setDuration(long starttime, long endtime)
        {
            int ret = 0;
            _startTime = starttime;
            _endTime = endtime;
            if (_curSound != null)
            {
                ret = _curSound.SetDuration(starttime, endtime);
            }
            return ret;
        }
        #endregion
        #region シーク
        /// <summary>
        /// 指定時刻へシークする
        /// </summary>
        /// <param name="position">ミリ秒で指定した音声内のシーク位置</param>
        /// <returns>0：成功　0以外：エラー</returns>
        private int seek(long position)
        {
            int retVal = 0;
            _position = position;
            if (_curSound != null)
            {
                _curSound.Position = position;
                retVal = _curSound.Seek();
            }
            return retVal;
        }
        #endregion
        #region 再生準備
        /// <summary>
        /// 指定した再生を行うための準備を実施する
        /// </summary>
        /// <param name="action">ボタン操作により指定された再生アクション</param>
        /// <returns>true：準備成功　false：準備失敗</returns>
        private bool preparePlay(PlayAction action)
        {
            Debug.WriteLine("VoicePlayer::preparePlay()" + " PlayAction =" + action.ToString());

            if (_curSound == null)
            {
                // Nothing is selected, so the range and position are left unchanged.
                return false;
            }

            long zoomStartTime = 0;
            long zoomEndTime   = 0;
            long zoomBaseTime  = 0;

            // ユーザーコントロールから現在のスライダ位置情報取得
            long sliderPos   = m_SliderPos;
            long zoomWndSize = m_ZoomWndSize;

            zoomStartTime = (_curSound.TotalTime * sliderPos) / zoomWndSize;
            zoomEndTime   = (_curSound.TotalTime * (m_SliderSize + sliderPos)) / zoomWndSize;
            zoomBaseTime  = (_curSound.TotalTime * m_BaseLinePos) / zoomWndSize;

            // Continue keeps the slider's base line so that resumed playback stays where it was.
            // Other actions may restart from the start of the range.
            if (action != PlayAction.Continue)
            {
                // Applies to a single-entry or null list with repeat on, and to two or more
                // entries. A single file with repeat off keeps the base line, so in the example
                // above playback would start at 15000 and not 10000.
                if ((_playList == null || _playList.Count() <= 1) && IsRepeat)
                {
                    // 1ファイル開いていて、リピートを行う設定の場合
                    zoomBaseTime = zoomStartTime;
                }
                else if (HasManySound)
                {
                    // 2ファイル以上開かれている場合
                    zoomBaseTime = zoomStartTime;
                }
            }

            // Assigned directly and not through setDuration, because SetDuration is called on the
            // sound just below.
            _startTime = zoomStartTime;
            _endTime = zoomEndTime;

            int retVal = 0;

            // 引数の区間情報を基にリピート範囲表示コントロール左端へシークする
            if (_curSound != null)
            {
                retVal = _curSound.SetDuration(zoomStartTime, zoomEndTime);
                if (retVal != 0)
                {
                    Debug.WriteLine("VoicePlayer::preparePlay()" + " setDuration failed. ret=" + retVal);
                    return false;
                }
            }
            // 引数のシーク位置へシークする
            retVal = seek(zoomBaseTime);
            if (retVal != 0)
            {
                Debug.WriteLine("VoicePlayer::preparePlay()" + " seek failed. ret=" + retVal);
                return false;
            }

            return true;
        }

        #endregion
        #region WndProc
        /// <summary>
        /// プレイヤー停止イベント処理
        /// </summary>
        /// <param name="m">窓メッセージ</param>
        public void WndProc(ref Message m)
        {
            bool isError = false;
            bool isReplayed = false;
            string errMsg = String.Empty;
            switch (m.Msg)
            {
                case 1124:          // 再生終了
                    // Stop both stops and closes the sound. A non-zero return is reported as a
                    // stop failure and nothing is replayed.
                    if (Stop() == 0)
                    {
                        if (1 < _playList.Count())
                        {   // リストが複数ある時は次を再生する
                            if (_playList.HasNext())
                            {   // 次のファイルがある場合
                                // The pause time is cleared so that the final notification after
                                // the track change reports 0 and not a time from the previous
                                // file.
                                m_TimeAtPause = 0;

                                if (_curSound != null)
                                {   // 現在の音声を終了
                                    _curSound.Close();
                                }

                                // Moves the list position forward, and HasPrev and HasNext are
                                // evaluated against this new position below.
                                _curSound = _playList.Next();

                                if (_curSound != null)
                                {
                                    if (!_curSound.IsOpened)
                                    {   // 音声未オープン状態ならオープンする。
                                        IntPtr hWnd = _window.Handle;
                                        _curSound.Open(hWnd);
                                    }
                                    // 再生準備を行う
                                    if (preparePlay(PlayAction.Next) == true
                                        && _curSound.SetSpeed(_speed, _pitch) == 0
                                        && _curSound.Play() == 0)
                                    {   // 再生実行

                                        _playStatus = PlayStatus.Play;
                                        _playInfoEventArgs.Clear();
                                        _playInfoEventArgs.BitsPerSec = _curSound.BitsPerSec;
                                        _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
                                        _playInfoEventArgs.Channels = _curSound.Channels;
                                        _playInfoEventArgs.FileName = _curSound.FileName;
                                        _playInfoEventArgs.TotalTime = _curSound.TotalTime;
                                        _playInfoEventArgs.CurrentTime = _curSound.GetTimeCounter();
                                        _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
                                        _playInfoEventArgs.IsChangePlaySound = true;

                                        raise_OnChangePlayInfo(_playInfoEventArgs);

                                        // 状態遷移通知
                                        if (1 < _playList.Count())
                                        {
                                            if (!_playList.HasPrev())
                                            {   // 再生に成功して前の音声が無い状態 [3]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NEXT);
                                            }
                                            else if (!_playList.HasNext())
                                            {   // 再生に成功して次の音声がない状態 [2]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NO_NEXT);
                                            }
                                            else
                                            {   // 再生に成功して次と前の音声がある状態 [1]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_ALL);
                                            }
                                        }
                                        else
                                        {   // 再生に成功して次と前の音声がいない状態 [4]
                                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NONE);
                                        }
                                        // Tells the code below to skip Finish and to send the
                                        // state id again.
                                        isReplayed = true;
                                    }                                    
                                    else
                                    {   // 再生に失敗
                                        _playStatus = PlayStatus.Idle;

                                        isError = true;
                                        errMsg = "再生に失敗しました。";
                                    }
                                }
                                else
                                {   // 次のファイルがなくて再生失敗
                                    _playStatus = PlayStatus.Idle;

                                    isError = true;
                                    errMsg = "再生に失敗しました。";
                                }
                            }
                            else
                            { // 次のファイルがない場合、再生停止
                                // An empty error message with isError set tells listeners that the
                                // list ended normally rather than failed.
                                isError = true;
                            }
                        }
                        else
                        {   // リストが一つの場合
                            if (IsRepeat)
                            {
                                m_TimeAtPause = 0;

                                if (_curSound != null)
                                {   // 現在の音声を終了
                                    _curSound.Close();
                                }

                                // Takes the same entry again. Stop already closed it, so it is
                                // normally reopened below.
                                _curSound = _playList.Current();

                                if (_curSound != null)
                                {
                                    if (!_curSound.IsOpened)
                                    {   // 音声未オープン状態ならオープンする。
                                        IntPtr hWnd = _window.Handle;
                                        _curSound.Open(hWnd);
                                    }
                                    // 再生準備を行う
                                    if (preparePlay(PlayAction.Play) == true
                                        && _curSound.SetSpeed(_speed, _pitch) == 0
                                        && _curSound.Play() == 0)
                                    {   // 再生実行

                                        _playStatus = PlayStatus.Play;
                                        _playInfoEventArgs.Clear();
                                        _playInfoEventArgs.BitsPerSec = _curSound.BitsPerSec;
                                        _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
                                        _playInfoEventArgs.Channels = _curSound.Channels;
                                        _playInfoEventArgs.FileName = _curSound.FileName;
                                        _playInfoEventArgs.TotalTime = _curSound.TotalTime;
                                        _playInfoEventArgs.CurrentTime = _curSound.GetTimeCounter();
                                        _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
                                        _playInfoEventArgs.IsChangePlaySound = true;

                                        raise_OnChangePlayInfo(_playInfoEventArgs);

                                        // 状態遷移通知
                                        if (1 < _playList.Count())
                                        {
                                            if (!_playList.HasPrev())
                                            {   // 再生に成功して前の音声が無い状態 [3]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NEXT);
                                            }
                                            else if (!_playList.HasNext())
                                            {   // 再生に成功して次の音声がない状態 [2]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NO_NEXT);
                                            }
                                            else
                                            {   // 再生に成功して次と前の音声がある状態 [1]
                                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_ALL);
                                            }
                                        }
                                        else
                                        {   // 再生に成功して次と前の音声がいない状態 [4]
                                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NONE);
                                        }
                                        isReplayed = true;
                                    }
                                    else
                                    {   // 再生に失敗
                                        _playStatus = PlayStatus.Idle;

                                        isError = true;
                                        errMsg = "再生に失敗しました。";
                                    }
                                }
                                else
                                {   // 音声がなくて再生失敗
                                    _playStatus = PlayStatus.Idle;

                                    isError = true;
                                    errMsg = "再生に失敗しました。";
                                }
                            }
                            else
                            {   // 再生終了状態へ遷移通知
                                isError = true;
                            } 
                        }
                    }
                    else
                    {   //再生停止に失敗
                        isError = true;
                        errMsg = "停止に失敗しました。";
                    }

                    // Called on every 1124 outcome that did not restart playback, including a
                    // failed stop.
                    if (!isReplayed)
                    {
                        _playList.Finish();
                    }
                    break;
                case 1125:          // 一時停止
                    // Only the status changes here. m_TimeAtPause keeps the value that Pause
                    // stored.
                    _playStatus = PlayStatus.Pause;
                    break;
                default:
                    return;
            }

            // For message 1125, and after a successful replay, the state id is sent again using
            // the same mapping that Play and Pause use.
            if (m.Msg == 1125 || isReplayed)
            {
                    // 状態遷移通知
                    if (PlayStatus.Pause == _playStatus)
                    {
                        if (1 < _playList.Count())
                        {
                            if (!_playList.HasPrev())
                            {   // 一時停止で前の音声が無い状態 [12]
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NEXT);                                
                            }
                            else if (!_playList.HasNext())
                            {   // 一時停止で次の音声がない状態 [10]
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NO_NEXT);
                            }
                            else 
                            {   // 一時停止で次と前の音声がある状態 [9]
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_ALL);
                            }
                        }
                        else
                        {   // 一時停止で次と前の音声が無い状態 [8]
                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NONE);
                        }
                    }
                    else
                    {                     
                        if (1 < _playList.Count())
                        {
                            if (!_playList.HasPrev())
                            {   // 再生中で前の音声が無い状態
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NEXT);
                            }
                            else if (!_playList.HasNext())
                            {   // 再生中で次の音声がない状態
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NO_NEXT);
                            }
                            else
                            {
                                _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_ALL);
                            }
                        }
                        else
                        {   // 再生中で次と前の音声が無い状態
                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NONE);
                        }
                    }
            }

            _playInfoEventArgs.Clear();
            _playInfoEventArgs.BitsPerSec    = _curSound.BitsPerSec;
            _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
            _playInfoEventArgs.Channels      = _curSound.Channels;
            _playInfoEventArgs.FileName      = _curSound.FileName;
            _playInfoEventArgs.TotalTime     = _curSound.TotalTime;
            // A finish or an error reports time 0. Otherwise the time captured by Pause is
            // reported.
            _playInfoEventArgs.CurrentTime   = isError ? 0 : m_TimeAtPause;
            _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
            _playInfoEventArgs.IsChangePlaySound = false;
            // IsFinishPlay is the only sign in the notification that playback ended without a
            // restart.
            _playInfoEventArgs.IsFinishPlay  = isError;
            _playInfoEventArgs.ErrorMessage  = errMsg;

            if (OnChangePlayInfo != null)
            {
                OnChangePlayInfo.Invoke(_playInfoEventArgs);
            }
        }
        #endregion

        #region ステータスポーリング
        /// <summary>
        /// 再生中の状態をポーリングする。
        /// </summary>
        private void statusPolling()
        {
            PlayVoiceSound curSound = null;
            long vollevel = 0;
            long currenttime = 0;

            while (_pollingThread.IsAlive)
            {
                try
                {
                    // The local copy keeps the null check stable if another thread replaces
                    // _curSound during this pass.
                    curSound = _curSound;
                    if (curSound == null)
                    {
                        continue;
                    }

                    if (_playStatus != PlayStatus.Play)
                    {
                        continue;
                    }

                    lock (curSound)
                    {
                    }

                    _playInfoEventArgs.Clear();
                    _playInfoEventArgs.BitsPerSec    = _curSound.BitsPerSec;
                    _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
                    _playInfoEventArgs.Channels      = _curSound.Channels;
                    _playInfoEventArgs.FileName      = _curSound.FileName;
                    _playInfoEventArgs.TotalTime     = _curSound.TotalTime;
                    _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
                    vollevel = _curSound.GetLevel();
                    // A negative level is taken to mean no reading, and the field is left as Clear
                    // set it. The time counter below is handled the same way.
                    if (-1 < vollevel)
                    {
                        _playInfoEventArgs.SoundLevel = vollevel;
                    }
                    currenttime = _curSound.GetTimeCounter();
                    if (-1 < currenttime)
                    {
                        _playInfoEventArgs.CurrentTime = currenttime;
                    }

                    // The event is raised on the polling thread, so handlers that touch WinForms
                    // controls run off the UI thread.
                    raise_OnChangePlayInfo(_playInfoEventArgs);
                }
                catch (Exception e)
                {
                    Debug.WriteLine(e.Message);
                }
                finally
                {
                    Thread.Sleep(100);
                }
            }
        }
        #endregion

        #region インスタンスゲット
        /// <summary>
        /// VoicePlayerクラスのインスタンスを取得します。
        /// </summary>
        /// <returns>singletonパターンのVoicePlayer型インスタンス</returns>
        public static VoicePlayer GetInstance()
        {
            // Built on the first call, which also starts the polling thread. Later calls return
            // the same object.
            if (_instance == null)
            {
                _instance = new VoicePlayer();
            }
            return _instance;
        }
        #endregion
        #region 再生
        #region 指定音声再生
        /// <summary>
        /// Returns 0 when playback starts and -1 when no sound is found or any preparation step
        /// fails. Continue reuses the current entry without closing it. Every other action closes
        /// the current sound before selecting a new one.
        /// </summary>
        public int Play(PlayAction action)
        {
            // Cleared for every action, including Continue.
            m_TimeAtPause = 0;

            if (_curSound != null
                && action != PlayAction.Continue)
            {   // 現在の音声を終了
                _curSound.Close();
            }

            switch (action)
            {
                case PlayAction.Play:   // 再生ボタン
                    _curSound = _playList.Current();        // 現在のファイル情報を取得
                    break;
                case PlayAction.Continue:   // 再開ボタン
                    // 一時停止された音声を再生
                    _curSound = _playList.Current();
                    break;
                case PlayAction.Next:   // 次へボタン
                    // 次の音声を再生
                    _curSound = _playList.Next();
                    break;
                case PlayAction.Prev:   // 前へボタン
                    // If the list returns null here, the method skips the block below and returns
                    // -1 with the status set to Idle.
                    _curSound = _playList.Prev();
                    break;
            }

            if (_curSound != null)
            {
                if (!_curSound.IsOpened)
                {   // 音声未オープン状態ならオープンする。
                    // SetProperty must have supplied the window before this point, because its
                    // handle is read here.
                    IntPtr hWnd = _window.Handle;
                    _curSound.Open(hWnd);
                }
                // 再生準備を行う
                if (preparePlay(action) == true
                    && _curSound.SetSpeed(_speed, _pitch) == 0
                    && _curSound.Play() == 0)
                {   // 再生実行
                    
                    _playStatus = PlayStatus.Play;
                    _playInfoEventArgs.Clear();
                    _playInfoEventArgs.BitsPerSec    = _curSound.BitsPerSec;
                    _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
                    _playInfoEventArgs.Channels      = _curSound.Channels;
                    _playInfoEventArgs.FileName      = _curSound.FileName;
                    _playInfoEventArgs.TotalTime     = _curSound.TotalTime;
                    _playInfoEventArgs.CurrentTime   = _curSound.GetTimeCounter();
                    _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
                    _playInfoEventArgs.IsChangePlaySound = true;

                    // IsChangePlaySound is true here so that listeners can tell a new start from a
                    // periodic update.
                    raise_OnChangePlayInfo(_playInfoEventArgs);

                    // 状態遷移通知
                    if (1 < _playList.Count())
                    {
                        if (!_playList.HasPrev())
                        {   // 再生に成功して前の音声が無い状態 [3]
                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NEXT);
                        }
                        else if (!_playList.HasNext())
                        {   // 再生に成功して次の音声がない状態 [2]
                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NO_NEXT);
                        }
                        else
                        {   // 再生に成功して次と前の音声がある状態 [1]
                            _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_ALL);
                        }
                    }
                    else
                    {   // 再生に成功して次と前の音声がいない状態 [4]
                        _mainCtrl.SetAppStatus(enumSystemStateID.PL_START_NONE);
                    }
                    
                    return 0;
                }
            }

            // Reached when no sound was found or any of the three preparation steps returned a
            // failure.
            _playStatus = PlayStatus.Idle;
            return -1;
        }
        #endregion
        #endregion

        #region 再生停止
        /// <summary>
        /// 音声を再生中なら停止する
        /// </summary>
        /// <returns>0：停止成功　0以外：エラー</returns>
        public int Stop()
        {
            int retVal = 0;
            if (_curSound != null)
            {
                _curSound.Stop();
                retVal = _curSound.Close();
            }
            _playStatus = PlayStatus.Idle;
            m_TimeAtPause = 0;
            return retVal;
        }
        #endregion

        #region 再生一時停止
        /// <summary>
        /// 音声を再生中なら一時停止する
        /// </summary>
        /// <returns>0：停止成功　0以外：エラー</returns>
        public int Pause()
        {
            int ret = 0;
            if (_curSound == null)
            {
                return ret;
            }

            if (_playStatus != PlayStatus.Play)
            {
                return ret;
            }

            _playStatus = PlayStatus.Pause;
            // The counter is read before pausing, so the stored time is the point at which output
            // stopped.
            m_TimeAtPause = _curSound.GetTimeCounter();
            Debug.WriteLine("this->m_TimeAtPause=" + m_TimeAtPause);
            ret = _curSound.Pause();
            if (ret != 0)
            {
                Debug.WriteLine("this->_curSound->Pause() failed.");
                return ret;
            }

            // 状態遷移通知
            if (1 < _playList.Count())
            {
                if (!_playList.HasPrev())
                {   // 一時停止で前の音声が無い状態 [12]
                    _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NEXT);
                }
                else if (!_playList.HasNext())
                {   // 一時停止で次の音声がない状態 [10]
                    _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NO_NEXT);
                }
                else
                {   // 一時停止で次と前の音声がある状態 [9]
                    _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_ALL);
                }
            }
            else
            {   // 一時停止で次と前の音声が無い状態 [8]
                _mainCtrl.SetAppStatus(enumSystemStateID.PL_PAUSE_NONE);
            } 

            return ret;
        }
        #endregion
        #region プレーヤーリセット処理
        /// <summary>
        /// プレーヤーをリセットする。
        /// </summary>
        public void Reset()
        {
            if (_curSound != null)
            {   // 現在の音声を終了
                _curSound.Close();
            }

            if (_playList != null)
            {   //再生リストをクリアする
                _playList.Clear();
            }

            _playStatus = PlayStatus.Idle;
            m_TimeAtPause = 0;
            _playInfoEventArgs.Clear();

            if (_curSound != null)
            {
                _playInfoEventArgs.BitsPerSec = _curSound.BitsPerSec;
                _playInfoEventArgs.BitsPerSample = _curSound.BitsPerSample;
                _playInfoEventArgs.Channels = _curSound.Channels;
                _playInfoEventArgs.FileName = _curSound.FileName;
                _playInfoEventArgs.TotalTime = _curSound.TotalTime;
                _playInfoEventArgs.CurrentTime   = 0;
                _playInfoEventArgs.SamplesPerSec = _curSound.SamplesPerSec;
                _playInfoEventArgs.IsChangePlaySound = false;
                _playInfoEventArgs.IsFinishPlay = false;

                if (OnChangePlayInfo != null)
                {
                    OnChangePlayInfo.Invoke(_playInfoEventArgs);
                }
            }
        }
        #endregion
        #region プロパティセット
        /// <summary>
        /// VoicePlayer個別のプロパティをセットする。
        /// </summary>
        /// <param name="window">使用するWindowクラスのインスタンス</param>
        /// <param name="playList">再生リスト</param>
        public void SetProperty(Control window, PlayVoiceList playList)
        {
            if (playList == null || playList.Count() <= 0)
            {
                throw new ArgumentException("argument name playList is null or empty");
            }

            if (_playList != null)
            {
                _playList.Clear();
            }

            this._window = window;
            this._playList = playList;
        }
        #endregion
        #region 再生速度設定
        /// <summary>
        /// 再生速度を設定する
        /// </summary>
        /// <param name="speed">設定する再生速度</param>
        /// <param name="pitch">ピッチ</param>
        /// <returns>0：成功　0以外：エラー</returns>
        public int SetSpeed(double speed, bool pitch)
        {
            int ret = 0;

            _speed = speed;
            _pitch = pitch;
            if (_curSound != null)
            {
                ret = _curSound.SetSpeed(speed, pitch);
            }

            return ret;
        }
        #endregion

        #region スライダ情報セット処理
        /// <summary>
        /// スライダ情報セット処理
        /// </summary>
        public void SetZoomSliderInfo(long sliderPos, long sliderSize, long baseLinePos, long zoomWndSize)
        {
            int retVal = 0;
            
            Exception ex = null;
            
            m_SliderPos   = sliderPos;
            m_SliderSize  = sliderSize;
            m_BaseLinePos = baseLinePos;
            m_ZoomWndSize = zoomWndSize;

            if (_curSound == null)
            {
                return;
            }

            try
            {
                m_DoSeek = true;

                // ユーザーコントロールから現在のスライダ位置情報取得
                long zoomStartTime = 0;
                long zoomEndTime   = 0;
                long zoomBaseTime  = 0;

                // Taken as a local so the calculation uses one sound even if another thread
                // changes _curSound.
                PlayVoiceSound curSound = _curSound;

                {
                    sliderPos   = m_SliderPos;
                    zoomWndSize = m_ZoomWndSize;

                    zoomStartTime = (curSound.TotalTime * sliderPos) / zoomWndSize;
                    zoomEndTime   = (curSound.TotalTime * (m_SliderSize + sliderPos)) / zoomWndSize;
                    zoomBaseTime  = (curSound.TotalTime * m_BaseLinePos) / zoomWndSize;
                }

                {
                    retVal = 0;

                    retVal = setDuration(zoomStartTime, zoomEndTime);
                    if (retVal != 0)
                    {
                        Debug.WriteLine("VoicePlayer::SetZoomSliderInfo()" + " setDuration failed. ret=" + retVal);
                        return;
                    }

                    retVal = seek(zoomBaseTime);
                    if (retVal != 0)
                    {
                        Debug.WriteLine("VoicePlayer::SetZoomSliderInfo()" + " seek failed. ret=" + retVal);
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                ex = exc;
                Debug.WriteLine("!!!Error VoicePlayer::SetZoomSliderInfo()" + " e->Message=" + ex.Message);
            }
            finally
            {
            }
        
        }
        #endregion
        #region 再生情報変更通知デリゲート追加メソッド
        /// <summary>
        /// 再生情報変更通知デリゲートを追加する
        /// </summary>
        public void AddOnChangePlayInfoDelegate(ChangePlayInfoDelegate value)
        {
            // A null delegate is ignored, so neither method throws for it.
            if (value != null)
            {
                this.OnChangePlayInfo += value;
            }
        }
        /// <summary>
        /// 再生情報変更通知デリゲートを削除する
        /// </summary>
        public void RemoveOnChangePlayInfoDelegate(ChangePlayInfoDelegate value)
        {
            if (value != null)
            {
                this.OnChangePlayInfo -= value;
            }
        }
        #endregion
        #endregion
    }
}
