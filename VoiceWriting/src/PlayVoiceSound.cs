/*
 * Wraps one audio file around a VWSoundWrapper instance. The constructor opens the file briefly to
 * read its format information, closes it again, and picks a SoundKind from the file extension.
 * Playing needs Open with a window handle; after that, Play, Pause, Stop, Seek and the level and
 * counter queries go straight to the wrapper and return its integer results. Start time, end time
 * and position are kept here so Open, SetDuration and Seek can hand them to the wrapper, and Close
 * releases the wrapper's file and marks the sound as not opened.
 */
namespace VoiceWriting
{
    using System;

    /// <summary>
    /// 音声クラス
    /// </summary>
    public class PlayVoiceSound : IDisposable
    {
        /// <summary>
        /// 標本化周波数(サンプル／秒)
        /// </summary>
        public static int SAMPLING_RATE_44100 = 44100;

        /// <summary>
        /// 量子化ビット数(ビット／サンプル)
        /// </summary>
        public static int BIT_PER_SAMPLE_16 = 16;

        /// <summary>
        /// Set by the constructor from the file extension; extensions that match none of the values
        /// fall back to WAV.
        /// </summary>
        public enum SoundKind
        {
            WAV =0,
            MP3,
            WMA,
        }

        /// <summary>
        /// Window handle given to Open; IntPtr.Zero means the sound is not opened, which is what
        /// IsOpened reports.
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero;
        private VWSoundWrapper _vwSoundWrapper;
        /// <summary>
        /// Format information read once in the constructor; the format properties below read from
        /// it.
        /// </summary>
        private VWSoundWrapper.VWFILEINFO _vwFileInfo;
        private SoundKind m_Kind;

        private string _fileName;
        /// <summary>
        /// Start and end times are passed to the wrapper by Open and SetDuration; the constructor's
        /// probe open uses 0 for both instead.
        /// </summary>
        private long _startTime;
        private long _endTime;
        /// <summary>
        /// Read only by Seek, so it must be set before Seek is called.
        /// </summary>
        private long _position;

        public PlayVoiceSound(IntPtr hWnd, string filename)
        {
            VWSoundWrapper soundWrapper = new VWSoundWrapper();
            _vwSoundWrapper = soundWrapper;

            this._fileName = filename;

            //音声ファイルをオープンします
            if (soundWrapper.VWSoundWrapOpen(filename, 0, 0, hWnd) <= -1)
            {
                // Any return of -1 or lower counts as a failure to open, and the object is not
                // created.
                throw new System.Exception("VWSoundWrapOpen failed.");
            }
            else
            {
                //オーディオファイルの情報を取得します
                VWSoundWrapper.VWFILEINFO info = _vwSoundWrapper.VWSoundWrapGetFileInfo();
                // A null info result also aborts construction, so a constructed object always
                // holds file information.
                if (info == null)
                {
                    throw new System.Exception("VWSoundWrapGetFileInfo failed.");
                }

                this._vwFileInfo = info;

                //音声ファイルをクローズします
                _vwSoundWrapper.VWSoundWrapClose();

                //音声ファイルの拡張子でファイルタイプを判別します
                string extension = System.IO.Path.GetExtension(filename).ToUpper();
                // The extension is upper-cased so ".wav" and ".WAV" both match; Contains also
                // matches any extension that merely includes the text, and a file with no
                // extension gets an empty string and falls through to WAV.
                if (extension.Contains("WAV")) 
                { 
                    this.m_Kind = SoundKind.WAV; 
                } 
                else
                {

                    if (extension.Contains("MP3")) 
                    { 
                        this.m_Kind = SoundKind.MP3;
                    }
                    else
                    {
                        if (extension.Contains("WMA")) 
                        {
                            this.m_Kind = SoundKind.WMA; 
                        } 
                        else
                        {
                            this.m_Kind = SoundKind.WAV; 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 開始時間
        /// </summary>
        public long StartTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        /// <summary>
        /// 終了時間
        /// </summary>
        public long EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// 現在位置
        /// </summary>
        public long Position
        {
            get { return _position; }
            set { _position = value; }
        }

        /// <summary>
        /// 再生データを開く
        /// </summary>
        public int Open(IntPtr hWnd)
        {
            // A zero handle is rejected, since a zero _hWnd is how IsOpened tells that the sound
            // is closed.
            if (hWnd == IntPtr.Zero)
            {
                throw new System.ArgumentException("hWnd is null");
            }
            else
            {
                // The handle is stored before the wrapper call, so IsOpened reports true from here
                // until Close, whatever the open call returns.
                _hWnd = hWnd;
                // Opens with the stored start and end times; for example, after SetDuration(1000,
                // 5000) this passes 1000 and 5000.
                return _vwSoundWrapper.VWSoundWrapOpen(_fileName, _startTime, _endTime, hWnd);
            }
        }

        /// <summary>
        /// 音声の再生を開始する
        /// </summary>
        public int Play()
        {
            return _vwSoundWrapper.VWSoundWrapPlay();
        }

        /// <summary>
        /// 音声の再生を終了する
        /// </summary>
        public int Stop()
        {
            return _vwSoundWrapper.VWSoundWrapStop();
        }

        /// <summary>
        /// 音声を一時停止する
        /// </summary>
        public int Pause()
        {
            return _vwSoundWrapper.VWSoundWrapPause();
        }

        /// <summary>
        /// 音声を指定位置にシークする
        /// </summary>
        public int Seek()
        {
            // Seeks to the value last stored in Position, which is 0 until it is set.
            return _vwSoundWrapper.VWSoundWrapSeek(_position);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public int Close()
        {
            // The wrapper's result is returned while the handle is cleared in any case, so
            // IsOpened turns false even if closing reports an error.
            int result = _vwSoundWrapper.VWSoundWrapClose();
            _hWnd = IntPtr.Zero;
            return result;
        }

        /// <summary>
        /// 再生音の音響レベルの取得
        /// </summary>
        public int GetLevel()
        {
            return _vwSoundWrapper.VWSoundWrapGetLevel();
        }

        /// <summary>
        /// 再生カウンタを取得
        /// </summary>
        public long GetTimeCounter()
        {
            return _vwSoundWrapper.VWSoundWrapGetTimeCounter(); 
        }

        /// <summary>
        /// ファイル内の再生色位置を設定する
        /// </summary>
        public int SetDuration(long starttime, long endtime)
        {
            // The times are stored before the wrapper call, so a later Open reuses them even if
            // this call fails.
            this._startTime = starttime;
            this._endTime = endtime;

            return _vwSoundWrapper.VWSoundWrapSetDuration(starttime, endtime);
        }

        /// <summary>
        /// 再生速度を設定
        /// </summary>
        public int SetSpeed(double speed, bool bPitch)
        {
            return _vwSoundWrapper.VWSoundWrapSetSpeed(speed, bPitch);
        }

        /// <summary>
        /// ノイズリダクションレベルを設定
        /// </summary>
        public int SetNR(int level)
        {
            return _vwSoundWrapper.VWSoundWrapSetNR(level);
        }

        /// <summary>
        /// 開いているかを返します
        /// </summary>
        public bool IsOpened
        {
            get
            {
                return (_hWnd != IntPtr.Zero);
            }
        }

        /// <summary>
        /// 音声ファイルの再生時間を得る
        /// </summary>
        public long TotalTime
        {
            get
            {
                // Falls back to 0 when no file information is held; the other format properties
                // follow the same pattern.
                long total = 0;
                if (_vwFileInfo != null)
                {
                    total = _vwFileInfo.TotalTime;
                }

                return total;
            }
        }

        /// <summary>
        /// 音声ファイルの単位時間当たりのビット数を得る
        /// </summary>
        public int BitsPerSec
        {
            get
            {
                int value = 0;
                if (_vwFileInfo != null)
                {
                    value = _vwFileInfo.BitsPerSec;
                }

                return value;
            }
        }

        /// <summary>
        /// 音声ファイルの単位時間内に取得するサンプル数を得る
        /// </summary>
        public int SamplesPerSec
        {
            get
            {
                int value = 0;
                if (_vwFileInfo != null)
                {
                    value = _vwFileInfo.SamplesPerSec;
                }

                return value;
            }
        }

        /// <summary>
        /// 音声ファイルの単位時間内に取得するビット数を得る
        /// </summary>
        public int BitsPerSample
        {
            get
            {
                int value = 0;
                if (_vwFileInfo != null)
                {
                    value = _vwFileInfo.BitsPerSample;
                }

                return value;
            }
        }

        /// <summary>
        /// 音声ファイルがチャネルを得る
        /// </summary>
        public int Channels
        {
            get
            {
                int value = 0;
                if (_vwFileInfo != null)
                {
                    value = _vwFileInfo.Channels;
                }

                return value;
            }
        }

        /// <summary>
        /// PCM音源であるかを返します
        /// </summary>
        public bool IsPCM
        {
            get
            {
                bool value = false;
                if (_vwFileInfo != null)
                {
                    // Format tag 1 is the PCM code of the WAVE format; any other tag, or missing
                    // information, yields false.
                    value = (_vwFileInfo.FormatTag == 1);
                }

                return value;
            }
        }

        public SoundKind Kind
        {
            get { return this.m_Kind; }
        }

        /// <summary>
        /// リソースを適切に解放するために
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Dispose()は直接かこのメソッドを呼出したときに呼ばれる
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) is empty, so disposing does not close the wrapper; Close must be
            // called for that.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
