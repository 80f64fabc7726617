namespace VoiceWriting {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using CommonSource;

    /// <summary>
    /// インデックス（スライダーの 0～3,600,000 の位置）は WaveFile の RIFF cue チャンクにサンプル位置で保存します。
    /// </summary>
    public partial class WaveFileInfoMan {
        /// <summary>
        /// RIFF WAVE のチャンクをたどり、cue チャンクの位置を返す（無ければ -1）
        /// </summary>
        private static long findCueChunk(FileStream stream, BinaryReader reader, out uint size) {
            size = 0;
            stream.Position = 0;
            // A missing RIFF or WAVE tag throws InvalidDataException, which both callers catch and
            // report as failure.
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF") throw new InvalidDataException();
            reader.ReadUInt32();
            if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE") throw new InvalidDataException();
            // The walk stops once fewer than 8 bytes remain, as a chunk header needs 8 bytes.
            while (stream.Position + 8 <= stream.Length) {
                long offset = stream.Position;
                string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                size = reader.ReadUInt32();
                // On return the reader sits at the chunk body, whose first field is the cue point
                // count.
                if (id == "cue ") return offset;
                // Chunk bodies are padded to an even length, so a size of 5 puts the next header
                // at offset + 14.
                stream.Position = offset + 8 + size + (size & 1);
            }
            return -1;
        }

        /// <summary>
        /// WaveFileからインデックスを読み込む
        /// </summary>
        /// <returns>成功したか</returns>
        private bool loadWaveFile() {
            try {
                using (FileStream stream = new FileStream(m_filePath, FileMode.Open, FileAccess.Read)) {
                    BinaryReader reader = new BinaryReader(stream);
                    uint size;
                    if (0 <= findCueChunk(stream, reader, out size)) {
                        long total = new PlayVoiceSound(IntPtr.Zero, m_filePath).TotalTime;
                        uint count = reader.ReadUInt32();
                        for (uint i = 0; i < count; i++) {
                            // Each cue point is 24 bytes, and only the last field, the sample
                            // offset, is kept.
                            reader.ReadBytes(20);                   // dwName, dwPosition, fccChunk, dwChunkStart, dwBlockStart
                            // A sample offset of 250 with a total of 1000 maps to slider position
                            // 900,000.
                            m_indexList.Add((long)Math.Round(reader.ReadUInt32() * (double)VoiceSoundUtil.MS_PER_HOUR / total));   // dwSampleOffset
                        }
                    }
                }
            } catch (Exception ex) {
                Debug.WriteLine("WaveFileInfoMan::loadWaveFile e->Message=" + ex.Message);
                // A failed read keeps no partial markers, and the baseline list is left untouched.
                m_indexList.Clear();
                return false;
            }
            m_orgIndexList.AddRange(m_indexList);
            m_waveFile.SetIndex(m_indexList);
            return true;
        }

        /// <summary>
        /// 変更されたインデックスをWaveFileに保存する（音声データはそのまま）
        /// </summary>
        /// <returns>成功したか</returns>
        private bool saveWaveFile() {
            // Unchanged markers leave the file as it is and still count as success.
            if (false == isIndexChanged()) {
                return true;
            }
            removeDuplication(m_indexList);
            try {
                using (FileStream stream = new FileStream(m_filePath, FileMode.Open, FileAccess.ReadWrite)) {
                    BinaryReader reader = new BinaryReader(stream);
                    BinaryWriter writer = new BinaryWriter(stream);
                    uint size;
                    long offset = findCueChunk(stream, reader, out size);
                    // A cue chunk whose padded end reaches the file end is cut off. One in the
                    // middle is renamed to JUNK and keeps its size, so the chunk walk still steps
                    // over it.
                    if (0 <= offset && stream.Length <= offset + 8 + size + (size & 1)) {
                        stream.SetLength(offset);                       // 末尾の古い cue チャンクを切り取る
                    } else if (0 <= offset) {
                        stream.Position = offset;
                        writer.Write(Encoding.ASCII.GetBytes("JUNK"));  // 途中の古い cue チャンクは読み飛ばされるようにする
                    }
                    stream.Position = stream.Length;
                    // The new chunk must start at an even offset, so an odd file length gets one
                    // pad byte.
                    if (0 != (stream.Length & 1)) writer.Write((byte)0);
                    // An empty list writes no cue chunk, which removes the markers from the file.
                    if (0 < m_indexList.Count) {
                        long total = new PlayVoiceSound(IntPtr.Zero, m_filePath).TotalTime;
                        writer.Write(Encoding.ASCII.GetBytes("cue "));
                        // The chunk body is a 4-byte count plus 24 bytes per point, so 3 points
                        // give 76.
                        writer.Write(4 + 24 * m_indexList.Count);
                        writer.Write(m_indexList.Count);
                        for (int i = 0; i < m_indexList.Count; i++) {
                            // This is the inverse of the load conversion, so position 900,000 with
                            // a total of 1000 gives sample 250.
                            uint sample = (uint)Math.Round(m_indexList[i] * (double)total / VoiceSoundUtil.MS_PER_HOUR);
                            writer.Write(i + 1);                            // dwName
                            writer.Write(sample);                           // dwPosition
                            writer.Write(Encoding.ASCII.GetBytes("data"));  // fccChunk
                            // One 8-byte zero fills both 4-byte fields.
                            writer.Write(0L);                               // dwChunkStart, dwBlockStart
                            writer.Write(sample);                           // dwSampleOffset
                        }
                    }
                    stream.Position = 4;
                    // The RIFF size counts everything after the 8-byte RIFF header.
                    writer.Write((uint)(stream.Length - 8));
                    writer.Flush();
                }
            } catch (Exception ex) {
                Debug.WriteLine("WaveFileInfoMan::saveWaveFile e->Message=" + ex.Message);
                return false;
            }
            // The saved list becomes the new baseline only after the write succeeded.
            m_orgIndexList = new List<long>(m_indexList);
            m_waveFile.SetIndex(m_indexList);
            return true;
        }
    }
}
