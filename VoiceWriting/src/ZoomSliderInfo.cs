namespace VoiceWriting
{
    /// <summary>
    /// ズームスライダ状態情報
    /// </summary>
    public struct ZoomSliderInfo  
    {
        /// <summary>
        /// All three fields are unsigned, so positions and sizes cannot be negative.
        /// </summary>
        public uint ZoomWindowSize;     //ズームウィンドウサイズ
        public uint ZoomWindowPos;      //ズームウィンドウ先頭位置
        public uint Pos;                //ズームスライダ親ウィンドウ先頭位置
    }

    /// <summary>
    /// オープンされたファイルの状態情報
    /// </summary>
    public struct SelectedFileInfo
    {
        /// <summary>
        /// A snapshot of the displayed file's controls, kept so the view can restore them.
        /// </summary>
        public string FileName;             //表示されているファイル名
        public string TimeCounterText;      //再生時の表示テキスト
        public bool PrevButtonEnabled;      //前へボタンの有効状態
        public bool PlayButtonChecked;      //再生ボタンの押下状態
        public bool NextButtonEnabled;      //次へボタンの有効状態
    }
}
