/*
 * Holds a native file pointer and a native format structure, both released through Module1,
 * together with a list of Int64 index values and three on/off flags. Close and Dispose(true) free
 * both pointers and set them to null, so a repeated call finds null and does nothing. The private
 * dispose frees the same pointers without resetting them. The index list is copied in and out,
 * never shared with callers, and every setter returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VoiceWriting
{
    /// <summary>
    /// Wavファイルのハンドリング処理を行うクラス
    /// </summary>
    public class WaveFile : IDisposable
    {
        /// <summary>
        /// Stored as void* and cast to _iobuf* only when it is passed to fclose.
        /// </summary>
        private unsafe void* m_fpWav;
        private Int64 m_NoteOffset;
        private uint m_AudioSize;
        private Int64 m_ReadOffset;
        private unsafe tWAVEFORMATEX* m_pWfx;
        private uint m_Duration;
        private int m_BitsPerSec;
        private uint m_NoteSize;
        private bool m_bNonLast;

        private bool m_bUseSpeakerSet;
        private bool m_bExecuteSpeakerSearch;
        private bool m_bMakein;

        /// <summary>
        /// The index values live only in this list. SetIndex and GetIndex copy entries into and out
        /// of it.
        /// </summary>
        private List<Int64> m_nidx;

        public unsafe WaveFile()
        {
            m_fpWav = null;
            m_pWfx = null;

            m_nidx = new List<Int64>();
            m_bUseSpeakerSet = false;
            m_bExecuteSpeakerSearch = false;
            m_bMakein = false;
        }

        /// <summary>
        /// Releases both native objects but leaves the fields pointing at them.
        /// </summary>
        private unsafe void dispose()
        {
            if (m_fpWav != null)
            {
                Module1.fclose((_iobuf*)m_fpWav);
            }

            if (m_pWfx != null)
            {
                Module1.delete(m_pWfx);
            }
        }


        /// <summary>
        /// Each pointer is nulled after it is released, so Close can be called more than once.
        /// </summary>
        public unsafe void Close()
        {
            if (m_fpWav != null)
            {
                Module1.fclose((_iobuf*)m_fpWav);
                m_fpWav = null;
            }

            if (m_pWfx != null)
            {
                Module1.delete(m_pWfx);
                m_pWfx = null;
            }
        }

        /// <summary>
        /// 要素をセットする関数
        /// </summary>
        /// <param name="idx">要素をセットするリストのインスタンス</param>
        /// <returns></returns>
        public int SetIndex(List<Int64> idx)
        {
            int retVal = 0;

            //リストをクリアする
            m_nidx.Clear();

            m_nidx.AddRange(idx.GetRange(0, idx.Count));

            return retVal;
        }

        /// <summary>
        /// 要素をゲットする関数
        /// </summary>
        /// <param name="idx">要素を取り込むリストのインスタンス</param>
        /// <returns></returns>
        public int GetIndex(List<Int64> idx)
        {
            int retVal = 0;

            //リストをクリアする
            idx.Clear();

            idx.AddRange(m_nidx.GetRange(0, m_nidx.Count));

            return retVal;
        }
        /// <summary>
        /// インデックス長が0かどうか
        /// </summary>
        /// <returns></returns>
        public bool isHaveIndex()
        {

            // True when at least one index value has been stored through SetIndex.
            return (m_nidx.Count > 0) ? true : false;
        }

        /// <summary>
        /// 話者カテゴリをリスト表示に合わせて生成するかどうか
        /// </summary>
        /// <returns></returns>
        public bool isUseSpeakerSet()
        {
            return m_bUseSpeakerSet;
        }
                /// <summary>
        /// 話者検索を実行するかどうか
        /// </summary>
        /// <returns></returns>
        public bool isExecuteSpeakerSearch()
        {
            return m_bExecuteSpeakerSearch;
        }

        /// <summary>
        /// VMMを生成するかどうか
        /// </summary>
        /// <returns></returns>
        public bool isMakein()
        {
            return m_bMakein;
        }
        /// <summary>
        /// 話者カテゴリをリスト表示に合わせて生成するかどうか
        /// </summary>
        /// <param name="bUseSpeakerSet">生成するかどうかの情報</param>
        /// <returns></returns>
        public int SetUseSpeakerSet(bool bUseSpeakerSet)
        {
            m_bUseSpeakerSet = bUseSpeakerSet;
            return 0;
        }
        /// <summary>
        /// 話者検索を実行するかどうか
        /// </summary>
        /// <param name="bExecuteSpeakerSearch">実行するかどうかの情報</param>
        /// <returns></returns>
        public int SetExecuteSpeakerSearch(bool bExecuteSpeakerSearch)
        {
            m_bExecuteSpeakerSearch = bExecuteSpeakerSearch;
            return 0;
        }

        /// <summary>
        /// VMMを生成するかどうか
        /// </summary>
        /// <param name="bMakein">VMMを生成するかどうかの情報</param>
        /// <returns></returns>
        public int SetMakein(bool bMakein)
        {
            m_bMakein = bMakein;
            return 0;
        }


        /// <summary>
        /// リソースを開放する
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_fpWav != null)
                {
                    Module1.fclose((_iobuf*)m_fpWav);
                    m_fpWav = null;
                }

                if (m_pWfx != null)
                {
                    Module1.delete(m_pWfx);
                    m_pWfx = null;
                }
            }
        }


        // Dispose() calls Dispose(true).
        /// <summary>
        /// リソースを開放する
        /// </summary>
        public void Dispose()
        {
            // Dispose of resources held by this instance.
            Dispose(true);

            // Suppress finalization of this disposed instance.
            GC.SuppressFinalize(this);
        }
    }
}
