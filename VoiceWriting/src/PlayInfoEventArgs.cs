/*
 * Carries playback details for an event: file name, position and total time, format values, sound
 * level, flags for a changed sound or finished playback, and an error message. Clear resets the
 * fields to zero, false or an empty string so one instance can be reused.
 */
namespace VoiceWriting
{
    using System;

    /// <summary>
    /// 再生情報イベント引数
    /// </summary>
    public class PlayInfoEventArgs : EventArgs
    {
        public string FileName;
        public long CurrentTime;
        public long TotalTime;
        public int BitsPerSec;
        public int SamplesPerSec;
        public int BitsPerSample;
        public int Channels;
        public long SoundLevel;
        public bool IsChangePlaySound;
        public bool IsFinishPlay;
        public string ErrorMessage;

        public PlayInfoEventArgs()
        {
        }

        /// <summary>
        /// 再生情報を初期化する
        /// </summary>
        public void Clear()
        {
            BitsPerSec = 0;
            BitsPerSample = 0;
            Channels = 0;
            SamplesPerSec = 0;
            CurrentTime = 0;
            TotalTime = 0;
            FileName = string.Empty;
            SoundLevel = 0;
            IsChangePlaySound = false;
            IsFinishPlay = false;
            ErrorMessage = string.Empty;
        }
    }
}
