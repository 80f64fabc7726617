/*
 * Tracks the index positions kept for the currently selected file, along with whether it is a WAV
 * file and whether it is mono. SetWaveFile is the entry point. When the path changes or a forced
 * save is requested, it saves the previous WAV file's indexes, resets all state, and then loads
 * indexes and channel information for the new path. m_orgIndexList holds the indexes as they were
 * loaded and m_indexList holds the edited copy, and isIndexChanged compares the two.
 */
namespace VoiceWriting {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// WaveFileのインデックスに関する情報を管理します。
    /// </summary>
    public partial class WaveFileInfoMan {
        private string m_filePath;                  // 現在のWaveFileパス
        private WaveFile m_waveFile;                // 現在のWaveFile
        private bool m_isWaveFile;                  // WaveFileか？
        private bool m_IsMonaural;                  // モノラルか？
        private List<long> m_orgIndexList;          // 呼ばれたときのインデックスリスト
        private List<long> m_indexList;             // 編集中のインデックスリスト

        /// <summary>
        /// 指定したリストから重複している要素を削除する
        /// </summary>
        /// <param name="list">リスト</param>
        private void removeDuplication(List<long> list) {
            // Keeps the first occurrence of each value where it is and removes later equal ones,
            // so the order is preserved; for example {5, 3, 5, 5} becomes {5, 3}.
            for (int i = 0; i < list.Count; i++) {			// リストをすべて繰り返す。
                for (int j = i + 1; j < list.Count; j++) {		// 自分より後のリストをすべて繰り返す。
                    if (list[i] == list[j]) {					// 指定されたリストの要素が同じであれば
                        list.RemoveAt(j);						// 要素を削除する。	
                        // Steps back so the element that shifted into position j is compared too;
                        // without this, {5, 3, 5, 5} would stop at {5, 3, 5}.
                        j--;
                    }
                }
            }
        }

        /// <summary>
        /// インデックスの情報が変更されているかどうか
        /// </summary>
        /// <returns></returns>
        private bool isIndexChanged() {
            // Compares the lists as sets. When both are empty the result is false. When the counts
            // are equal, a change is reported only if some edited index is missing from the
            // original, so {10, 20} against {20, 10} counts as unchanged.
            bool isChanged = false;                     // 変更されているか？
            if (m_orgIndexList.Count <= 0) {            // 一つ前に比較するインデックスがない場合
                if (0 < m_indexList.Count)              // 現在インデックスがあれば
                    isChanged = true;                   // 情報が変更されている
            } else if (m_orgIndexList.Count == m_indexList.Count) {  // 一つ前があり、現在のインデックスの数が等しいばあい
                // 一つ前のインデックスリスト内に、現在のインデックスがすべて含まれていなければ
                foreach (long index in m_indexList) {
                    if (false == m_orgIndexList.Contains(index)) {
                        isChanged = true;                           // 変更されている。
                        break;
                    }
                }
            } else {                                    
                isChanged = true;                       // 変更されている。
            }
            return isChanged;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WaveFileInfoMan() {
            m_isWaveFile = false;
            m_IsMonaural = false;
        }

        /// <summary>
        /// 指定したファイルをWaveFileとして取り扱います。
        /// </summary>
        /// <param name="filePath"></param>
        public void SetWaveFile(string filePath, bool doForceSave) {
            // Setting the same path again without doForceSave does nothing, and the current edits
            // are kept.
            if (m_filePath != filePath || doForceSave) {    // すでにロードされているファイルでないか、
                // 強制的に保存する場合は
                if (m_isWaveFile && File.Exists(m_filePath)) {  // WaveFileで対象のファイルがすでに削除されていなければ
                    if (false == saveWaveFile()) {              // ファイルに保存する
                        MessageBox.Show("インデックス情報は保存されませんでした。\r\n書き込みできないメディアまたはファイルの可能性があります。",
                            "Voice Writing", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // State is reset before the new path is checked, so for a missing or non-WAV path
                // IndexList is empty and IsWaveFile is false.
                m_filePath = filePath;
                m_waveFile = new WaveFile();
                m_indexList = new List<long>();
                m_orgIndexList = new List<long>();
                m_isWaveFile = false;

                if (false == string.IsNullOrEmpty(filePath) && File.Exists(filePath)) {     // 有効な指定のファイルパスがあれば
                    // m_filePath already equals filePath here, so this is an uppercase comparison
                    // against .WAV; "a.Wav" matches.
                    if (false == string.IsNullOrEmpty(m_filePath) && 
                        0 == Path.GetExtension(m_filePath).ToUpper().CompareTo(".WAV")) {   // 拡張子がWAVであれば WaveFileとして設定
                        m_isWaveFile = true;
                    }
                    if (m_isWaveFile) {                         // WaveFileとして設定するファイルであるなら
                        // A load failure is only reported; the file stays marked as a WAV file and
                        // the channel check below still runs.
                        if (loadWaveFile() == false) {          // WaveFileのLoadを試みて、失敗した場合
                            MessageBox.Show("WaveFileのLoadに失敗しました。", "Voice Writing", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        try {
                            // A PlayVoiceSound instance is created only to read the channel count,
                            // and a count of 1 or less is treated as mono.
                            PlayVoiceSound playVoiceSound = new PlayVoiceSound(IntPtr.Zero, filePath);
                            if (playVoiceSound.Channels <= 1) {
                                // 1よりチャンネルが少ないのはおかしいけど、念のため入れておきます。
                                m_IsMonaural = true;
                            } else {
                                m_IsMonaural = false;
                            }

                        } catch (Exception) {
                            MessageBox.Show("WaveFileの情報を取得できませんでした。",
                                "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                } else {
                    Debug.WriteLine("WaveFileInfoMan::SetWaveFile filePath is null or not exists.");
                }
            }
        }

        /// <summary>
        /// インデックスリスト
        /// </summary>
        public List<long> IndexList {
            // Returns the live list, so changes made by callers are what isIndexChanged compares;
            // it is null until SetWaveFile has run once.
            get { return m_indexList; }
        }

        /// <summary>
        /// モノラルかどうか
        /// </summary>
        public bool IsMonaural {
            get { return m_IsMonaural; }
        }

        /// <summary>
        /// WaveFileかどうか
        /// </summary>
        public bool IsWaveFile {
            get { return m_isWaveFile; }
        }
    }
}
