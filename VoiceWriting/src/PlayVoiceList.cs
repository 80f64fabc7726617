namespace VoiceWriting
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Ordered list of sounds with one cursor that starts at 0. Next and Prev move the cursor only
    /// within bounds.
    /// </summary>
    public class PlayVoiceList : IDisposable
    {
        private int _playIndex;
        private List<PlayVoiceSound> _playList;

        public PlayVoiceList()
        {
            this._playIndex = 0;
            this._playList = new List<PlayVoiceSound>();
        }

        /// <summary>
        /// 再生サウンドの数を得ます
        /// </summary>
        public int Count()
        {
            return _playList.Count; 
        }


        /// <summary>
        /// 再生中のサウンドを得ます
        /// </summary>
        public PlayVoiceSound Current()
        {
            PlayVoiceSound sound = null;
            if (null != _playList)
            {
                if (0 < _playList.Count)
                {
                    // For a non-empty list this relies on the cursor being within range. An empty
                    // list gives null.
                    sound = this._playList[this._playIndex];
                }
            }

            return sound;
        }

        /// <summary>
        /// 次のサウンドがあるかを返します
        /// </summary>
        public bool HasNext()
        {
            if (null == _playList)
            {
                return false;
            }

            bool result = false;
            int NextIndex;

            NextIndex = this._playIndex + 1;
            if (NextIndex <= _playList.Count - 1)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 次の再生楽曲を得る
        /// </summary>
        public PlayVoiceSound Next()
        {
            PlayVoiceSound sound = null;
            int nextindex;

            if (null != this._playList)
            {
                nextindex = this._playIndex + 1;

                // At the last item the cursor does not move and null is returned, so check HasNext
                // or the result.
                if (nextindex <= (_playList.Count - 1))
                {
                    this._playIndex = nextindex;
                    sound = this._playList[nextindex];
                }
            }

            return sound;
        }

        /// <summary>
        /// 前のサウンドがあるかを返します
        /// </summary>
        public bool HasPrev()
        {
            if (null == _playList)
            {
                return false;
            }

            bool result = false;

            if (0 <= (this._playIndex - 1))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 前の再生楽曲を得る
        /// </summary>
        public PlayVoiceSound Prev()
        {
            PlayVoiceSound sound = null;
            int previndex;

            if (null != this._playList)
            {
                previndex = this._playIndex - 1;

                // At the first item the cursor stays at 0 and null is returned.
                if (0 <= previndex)
                {
                    this._playIndex = previndex;
                    sound = this._playList[previndex];
                }
            }

            return sound;
        }

        /// <summary>
        /// 再生サウンドを登録する
        /// </summary>
        public void Add(PlayVoiceSound sound)
        {
            this._playList.Add(sound);
        }

        /// <summary>
        /// 再生サウンドを指定位置から削除する
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Only indexes from 0 up to the current one are accepted; any other value throws
            // ArgumentException. After removal the cursor jumps to the last item. For example,
            // removing index 0 from a list of 3 leaves the cursor at 1, and emptying the list
            // leaves it at 0.
            if (index > -1 && index <= _playIndex)
            {
                _playList.RemoveAt(index);
                _playIndex = Math.Max(0, _playList.Count - 1);
            }
            else
            {
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// 再生サウンド件数を削除する
        /// </summary>
        public void Clear()
        {
            if (null != _playList)
            {
                if (0 < _playList.Count)
                {
                    for(int i=0; i<_playList.Count;i++)
                    {
                        _playList[i].Close();
                    }
                }

                // Every sound is closed first. The cursor is then set back to 0.
                _playList.Clear();
                this._playIndex = 0;
            }
        }

        /// <summary>
        /// 再生完了する
        /// </summary>
        public void Finish()
        {
            // Puts the cursor back on the first sound without changing the list.
            this._playIndex = 0;
        }

        /// <summary>
        /// リソースを適切に破棄するために
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// リソースを適切に破棄する
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
