using System;

namespace VoiceWriting 
{
    /// <summary>
    /// 与设定画面关联的事件参数
    /// </summary>
    public class ChangeSettingEventArgs:EventArgs
    {
        /// <summary>
        /// 设定画面ID
        /// </summary>
        private SettingWindowID m_SettingWindow;
        /// <summary>
        /// Carries which settings window an event concerns; the enum is nested, so callers name it
        /// as ChangeSettingEventArgs.SettingWindowID.
        /// </summary>
        public SettingWindowID SettingWindow               
        {
            // No validation on get or set, so any integer cast to SettingWindowID is stored and
            // returned unchanged.
            get { return m_SettingWindow; }
            set { m_SettingWindow = value; }
        }
        /// <summary>
        /// 与设定画面关联的枚举
        /// </summary>
        public enum SettingWindowID
        {
            /// <summary>
            /// 计数器设定画面
            /// </summary>
            CounterSetting,
            /// <summary>
            /// 显示设定画面
            /// </summary>
            DisplaySetting,
            /// <summary>
            /// 按键设定画面
            /// </summary>
            KeySetting,
            /// <summary>
            /// 噪音设定画面
            /// </summary>
            NoiceSetting,
            /// <summary>
            /// 再生范围设定画面
            /// </summary>
            PlayRangeSetting,
            /// <summary>
            /// 录音设定画面
            /// </summary>
            RecordSetting,
            /// <summary>
            /// 音波设定画面
            /// </summary>
            SoundWaveSetting,
            /// <summary>
            /// 讲者设定画面
            /// </summary>
            SpeakerSetting,
            /// <summary>
            /// 音声认识设定画面
            /// </summary>
            SpeechRecogmitionSetting,
            /// <summary>
            /// 强调字设定画面
            /// </summary>
            StrongCharSetting,
            /// <summary>
            /// 临时设定画面
            /// </summary>
            TemporarySetting
        }
    }
}
