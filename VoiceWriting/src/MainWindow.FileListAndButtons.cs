/*
 * Handles the voice-file list and the buttons around it: mouse, keyboard, drawing and sorting
 * events of FileListView, its cut, copy, paste, delete and rename menu items, the volume and speed
 * sliders, the panel switch buttons, and the index and zoom buttons of the two time sliders. Each
 * list item's Name holds the file's full path and its Text shows the file name, so handlers pass
 * Name to file operations and to the player. Cut and copy push a CopyFiles operation onto the
 * internal clipboard, which cell drawing reads to gray out cut rows and paste pops to run. A
 * successful file operation is recorded through setLastOperation and followed by a list reload.
 * axVSTimeSliderEx2 works in positions relative to the zoom window of axVSTimeSliderEx1, so the
 * index and zoom code adds ZoomWindowPos to get absolute positions.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Diagnostics;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using CommonSource;

namespace VoiceWriting
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// [音声] ドラッグ＆ドロップで移動するフォルダ指定
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FolderTreeView_DragLeave(object sender, EventArgs e)
        {
            //ドラッグ中フラグ消去
            m_IsDraging = false;
        }


        /// <summary>
        /// [音声] ファイルリストビュー＠マウスボタン押下
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileListView_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //再生中か
            if (_player.Status != VoicePlayer.PlayStatus.Idle)
            {
                //リセットする
                m_bPlay = false;
                // Any non-Idle player state is stopped with Reset and m_bPlay is cleared before
                // the click is handled, so a click on the list while playing or paused ends
                // playback of the previous file.
                _player.Reset();
            }

            setStatusToUpperPanel();

            // GetItemAt returns null when the click lands on empty space below or beside the rows;
            // in that case the counter display is cleared to zero times and the index slider is
            // emptied.
            ListViewItem clickedItem = this.FileListView.GetItemAt(e.X, e.Y);

            //項目が選択されていない場合
            if (clickedItem == null)
            {
                setCounterInfo(string.Empty, "00:00:00", "00:00:00", 0);
                setItemIndexSlider(string.Empty);
            }

            //右クリックなら
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                //メンバ変数の状態をクリックされたボタンを示す状態に設定する
                m_IsListMouseDown = true;
                // A right click only sets m_IsListMouseDown and returns before the label-edit
                // decision, leaving LabelEdit as it was; FileListView_MouseUp then opens the
                // context menu at the release point.
                return;
            }

            //ラベルの編集を使用可能に設定する
            if (clickedItem == null)
            {
                this.FileListView.LabelEdit = false;
                return;
            }

            //クリックされた項目内のサブ項目を取得し，ラベルの編集を使用可能に設定する
            ListViewItem.ListViewSubItem clickedSubItem = clickedItem.GetSubItemAt(e.X, e.Y);
            // Label editing is decided on each left click: it is switched on only when the clicked
            // sub-item sits in the column whose Tag is 200, the file-name column, and switched off
            // for empty space, for clicks outside any sub-item and for every other column. For
            // example, a click in the column tagged 201 turns editing off.
            if (clickedSubItem == null)
            {
                this.FileListView.LabelEdit = false;
                return;
            }

            //クリックされた項目内のサブ項目配列の何番目か
            int colIndex = clickedItem.SubItems.IndexOf(clickedSubItem);

            //ファイル名なら
            if (int.Parse(this.FileListView.Columns[colIndex].Tag.ToString()) == 200)
            {
                //ラベルの編集を使用可能に設定する
                this.FileListView.LabelEdit = true;
            }
            else
            {
                this.FileListView.LabelEdit = false;
            }


            //メンバ変数の状態をクリックされたボタンを示す状態に設定する
            m_IsListMouseDown = false;
        }

        /// <summary>
        /// [音声] ファイルリストビュー＠マウスボタン解除
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileListView_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //右クリックなら
            if (m_IsListMouseDown)
            {
                // The menu opens at the release point, and m_IsListMouseDown is cleared here.
                FileListContextMenuStrip.Show(FileListView, e.X, e.Y);
                m_IsListMouseDown = false;
            }
        }

        /// <summary>
        /// [音声] ファイルリストビュー＠カラムヘッダー描画
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileListView_DrawColumnHeader(System.Object sender, System.Windows.Forms.DrawListViewColumnHeaderEventArgs e)
        {
            // Draws each header by hand: the text gets a sort mark when the column is the one last
            // sorted, the alignment follows the column group worked out from the Tag, and the text
            // is drawn vertically centred on one unwrapped line.
            using (StringFormat sftHeader = new StringFormat())
            {
                string strHeaderText = e.Header.Text;
                int nType;//項目のタイプ
                int nColIndex = e.ColumnIndex;//列の位置

                // m_nSortStatus 1 appends ' △' for ascending and 2 appends ' ▽' for descending; 0
                // adds nothing. Only the column stored in m_nSelectColumn by
                // FileListView_ColumnClick gets the mark.
                if (m_nSelectColumn == nColIndex)
                {
                    switch (m_nSortStatus)
                    {
                        case 1:
                            {
                                strHeaderText = strHeaderText + " △";
                                break;
                            }

                        case 2:
                            {
                                strHeaderText = strHeaderText + " ▽";
                                break;
                            }
                    }
                }

                nType = int.Parse(FileListView.Columns[nColIndex].Tag.ToString());

                // Tag values start at 200, so subtracting 200 gives a group: text columns (0, 3,
                // 7, 8) are left aligned with a leading space as padding, numeric and time columns
                // (1, 2, 4, 5, 6) are right aligned, 9 to 12 are centred, and any other value
                // falls back to right alignment. FileListView_DrawSubItem uses the same grouping
                // so cells line up with their headers.
                switch ((nType - 200))
                {
                    //項目が'ファイル名'
                    //項目が'タイトル'
                    //項目が'作成日時'
                    //項目が'更新日時'
                    case 0:
                    case 3:
                    case 7:
                    case 8:
                        {
                            strHeaderText = " " + strHeaderText;
                            sftHeader.Alignment = StringAlignment.Near;
                            break;
                        }



                    //項目が'経過時間（hh:mm:ss）'
                    //項目が'発音数'
                    //項目が'筆記数'
                    //項目が'間違い数'
                    //項目が'戻り数'
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                        {
                            sftHeader.Alignment = StringAlignment.Far;
                            break;
                        }


                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        {
                            sftHeader.Alignment = StringAlignment.Center;
                            break;
                        }

                    default:
                        {
                            sftHeader.Alignment = StringAlignment.Far;
                            break;
                        }
                }

                sftHeader.LineAlignment = StringAlignment.Center;
                sftHeader.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
                e.DrawBackground();

                using (Font ft = new Font("MS UI Gothic", 9.0f))
                {
                    // Right-aligned text is drawn into a rectangle 5 pixels narrower than the
                    // header so it stops short of the column edge; for a 100 pixel wide header the
                    // text ends at pixel 95 of it.
                    if (sftHeader.Alignment == StringAlignment.Far)
                    {
                        Rectangle rc = e.Bounds;
                        rc.Width = rc.Width - 5;
                        RectangleF rcF = rc;
                        e.Graphics.DrawString(strHeaderText, ft, Brushes.Black, rcF, sftHeader);
                    }
                    else
                    {
                        RectangleF rcF = e.Bounds;
                        e.Graphics.DrawString(strHeaderText, ft, Brushes.Black, rcF, sftHeader);
                    }
                }
            }

        }

        /// <summary>
        /// [音声]　ファイル一覧ビュー＠サブアイテム描画
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileListView_DrawSubItem(System.Object sender, System.Windows.Forms.DrawListViewSubItemEventArgs e)
        {
            // Paints one cell in three steps: the background from cut state, selection or row
            // parity, the text colour from whether the row is the file being played, then the text
            // flags from the column group.
            string strLabel = e.SubItem.Text;
            bool isProcessing = false;
            bool isPlayingFile = false;

            using (StringFormat sftSubitem = new StringFormat())
            {
                var operation = m_interClipboard.Operation;//内部クリップボード
                CopyFiles copyFiles = null;

                if ((operation != null) && (operation.GetType() == typeof(CopyFiles)))
                {
                    copyFiles = operation as CopyFiles;
                }

                // A row counts as cut when the internal clipboard holds a CopyFiles in MOVE mode
                // whose Sources contains this item's Name, the full path added by
                // FileCutToolStripMenuItem_Click. The cut test comes first, so a selected cut row
                // is still drawn gray rather than green.
                if ((copyFiles != null) && (copyFiles.Mode == CopyFiles.CopyMode.MOVE) && (0 <= copyFiles.Sources.IndexOf(e.Item.Name)))
                {
                    //切り取り状態なら
                    var selectedBackColorOfCutting = new SolidBrush(Color.Gray);
                    e.Graphics.FillRectangle(selectedBackColorOfCutting, e.Bounds);
                    isProcessing = true;
                }
                else if (e.Item.Selected)
                {
                    //選択状態なら
                    var selectedBackColor = new SolidBrush(Color.FromArgb(114, 179, 30));
                    e.Graphics.FillRectangle(selectedBackColor, e.Bounds);
                    isProcessing = true;
                }
                else
                {
                    //行に偶奇性を持たせて修飾的に濃淡をつける
                    if ((e.ItemIndex % 2) == 0)
                    {
                        //偶数行なら
                        var normalBackColorEven = new SolidBrush(Color.FromArgb(241, 240, 232));
                        // Rows with an even index, counting from 0, get a fixed light fill while
                        // odd rows keep the control's own background, giving alternating shades;
                        // the first row is a shaded one.
                        e.Graphics.FillRectangle(normalBackColorEven, e.Bounds);
                    }
                    else
                    {
                        //奇数行なら
                        e.DrawBackground();
                    }
                }

                //キャッシュされているファイルパスと一致するかどうか
                if (string.Equals(e.Item.Name, m_strPlayFilePath))
                {
                    isPlayingFile = true;
                }

                //描画するフォント，文字色，テキストの配置を指定
                Font ft = new Font("MS UI Gothic", 9.0f);
                // The text colour starts black; only the row whose Name equals m_strPlayFilePath
                // can change it, to white while the player status is Play and black while it is
                // Pause. Any other player status keeps black.
                SolidBrush fontColor = new SolidBrush(Color.Black);
                if (isProcessing == true)
                {
                    fontColor.Color = Color.FromArgb(0, 0, 0);
                }
                if (isPlayingFile == true)
                {
                    VoicePlayer.PlayStatus status = _player.Status;
                    switch (status)
                    {
                        case VoicePlayer.PlayStatus.Play:
                            {
                                //白文字
                                fontColor.Color = Color.FromArgb(255, 255, 255);
                                break;
                            }

                        case VoicePlayer.PlayStatus.Pause:
                            {
                                //黒文字
                                fontColor.Color = Color.FromArgb(0, 0, 0);
                                break;
                            }
                    }
                }
                // Colour is pushed into the item itself, and e.DrawText then paints using the
                // SubItem's ForeColor and the chosen flags. The StringFormat is only configured
                // and not passed to DrawText.
                // Mono repaints the list whenever a colour is set, so only a changed colour is set.
                if (e.Item.ForeColor != fontColor.Color) e.Item.ForeColor = fontColor.Color;
                if (e.SubItem.ForeColor != fontColor.Color) e.SubItem.ForeColor = fontColor.Color;

                //Listviewの子View情報Tag値に対して処理を行う。
                int nType = int.Parse(FileListView.Columns[e.ColumnIndex].Tag.ToString());
                TextFormatFlags textFormat;

                // The same Tag grouping as the header picks the TextFormatFlags: text columns keep
                // default left alignment, the others use Right or HorizontalCenter, and every
                // group truncates with an ellipsis when the cell is too narrow.
                switch ((nType - 200))
                {
                    case 0:
                    case 3:
                    case 7:
                    case 8:
                        {
                            textFormat = TextFormatFlags.EndEllipsis;
                            strLabel = " " + strLabel;
                            sftSubitem.Alignment = StringAlignment.Near;
                            break;
                        }

                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                        {
                            textFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.Right;
                            sftSubitem.Alignment = StringAlignment.Far;
                            break;
                        }

                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        {
                            textFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter;
                            sftSubitem.Alignment = StringAlignment.Center;
                            break;
                        }

                    default:
                        {
                            textFormat = TextFormatFlags.EndEllipsis | TextFormatFlags.Right;
                            sftSubitem.Alignment = StringAlignment.Far;
                            break;
                        }
                }

                sftSubitem.LineAlignment = StringAlignment.Center;
                sftSubitem.FormatFlags =StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;

                e.DrawText(textFormat);
            }
        }

        /// <summary>
        /// [音声]　ファイル一覧ビュー＠カラムクリック
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileListView_ColumnClick(System.Object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            //選択項目消去
            m_bPlay = false;
            // Any playback is reset before sorting; when no item is selected the counter and index
            // slider are cleared as well.
            _player.Reset();
            if (FileListView.SelectedItems.Count <= 0)
            {
                string strTime = "00:00:00";
                setCounterInfo(string.Empty,strTime, strTime, 0);
                setItemIndexSlider(string.Empty);
            }
            // Sort state cycles per column: clicking a new column resets m_nSortStatus to 0, which
            // the switch turns into 1 (ascending), and clicking the same column again flips
            // between 1 and 2. For example clicking column 3, column 3 again, then column 5 gives
            // states 1, 2, then 1.
            int nColIndex = e.Column;
            int nItemcountOnSort = FileListView.Items.Count;
            // クリックされたカラムが同じ場合 
            if (m_nSelectColumn != nColIndex)
            {
                //　異なる場合はソート初期化
                m_nSortStatus = 0;
            }
            m_nSelectColumn = nColIndex;

            //ソート順カウンタ
            switch (m_nSortStatus)
            {
                // ソートなしから昇順
                case 0:
                    {
                        m_nSortStatus = 1;
                        break;
                    }
                
                //昇順から降順
                case 1:
                    {
                        m_nSortStatus = 2;
                        break;
                    }
                
                //降順から昇順
                case 2:
                    {
                        m_nSortStatus = 1;
                        break;
                    }
            }

            // BeginUpdate holds painting until EndUpdate so the list is not redrawn for each row
            // moved during Sort; Refresh then repaints the control so the new order and header
            // mark appear.
            FileListView.BeginUpdate();

            //退避配列初期化
            m_pSelectItemArray.Clear();

            //選択項目を退避する。
            foreach (ListViewItem item in FileListView.Items)
            {
                // The names, that is the full paths, of every selected item are recorded in
                // m_pSelectItemArray before sorting, replacing the previous record.
                if (item.Selected)
                {
                    m_pSelectItemArray.Add(item.Name);
                }
            }

            //並べ直し用ハンドルの用意
            IntPtr lv = this.Handle;

            //カスタムクラスの用意
            IComparer sortManager = new SortClass(m_nSortStatus, int.Parse(FileListView.Columns[nColIndex].Tag.ToString()), e.Column, lv);
            // SortClass receives the sort state, the column's Tag, the column index and the form's
            // window handle; assigning it as ListViewItemSorter and calling Sort orders the rows
            // by it.
            this.FileListView.ListViewItemSorter = sortManager;
            FileListView.Sort();
            FileListView.EndUpdate();
            FileListView.Refresh();
            // Focus moves to the time slider after sorting, and the upper status panel is
            // refreshed last, once the new order is in place.
            axVSTimeSliderEx1.Focus();

            setStatusToUpperPanel();
        }

        /// <summary>
        /// [音声] 変更前選択状態変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the counter display and index slider for the first selected item, or clears
            // them when nothing is selected. FileDelToolStripMenuItem_Click also calls this
            // handler directly with null arguments, which the body never reads.
            string strRef = null;
            PlayVoiceSound vfi = null;
            StringBuilder strBld = new StringBuilder();
            Exception exValRef = null;
            string playTime = null;                //演奏時間
            string tempstrRef = null;
            string DisplatTimestempstrRef = null;
            playTime = null;
            // With no selection m_bSelect is cleared and both the current and the total time show
            // 00:00:00.
            if (FileListView.SelectedItems.Count <= 0)
            {
                m_bSelect = false;
                string strTime = "00:00:00";
                setCounterInfo(string.Empty,strTime, strTime, 0);
                setItemIndexSlider(string.Empty);
            }
            else
            {
                // Only SelectedItems[0] is shown, even when several rows are selected; its Name is
                // the file path that is checked for availability before opening.
                strRef = this.FileListView.SelectedItems[0].Name;
                if (!CommonFunctions.IsAvailableFilePath(strRef))
                {
                    //エラーメッセージ
                    strBld.AppendLine("ファイルが見つからないか、利用できない可能性があります。");
                    strBld.AppendLine(strRef);
                    Debug.WriteLine("!!!Error " + strRef + " is not available.");
                }
                else
                {
                    try
                    {
                        // PlayVoiceSound opens the file to read its sample rate and total time;
                        // the slider position, on a scale of 3600000, is converted into the
                        // current-time text and the total time into the play-time text.
                        vfi = new PlayVoiceSound(this.Handle, strRef);

                        tempstrRef = VoiceSoundUtil.ConvZoomPosToCurrentTime(this.axVSTimeSliderEx1.Pos, 3600000, vfi.SamplesPerSec, vfi.TotalTime);
                        playTime = VoiceSoundUtil.GetPlayCounterText(vfi.SamplesPerSec, vfi.TotalTime);

                        setCounterInfo(Path.GetFileName(strRef), tempstrRef, playTime, 0);
                        setItemIndexSlider(strRef);

                    }
                    catch (Exception ex)
                    {
                        // Any exception while opening or reading the file is caught, written to
                        // the debug output and added to the message text instead of leaving the
                        // event handler.
                        exValRef = ex;
                        //エラーメッセージ
                        strBld.AppendLine("ファイルを開くことができません。");
                        strBld.AppendLine(strRef);

                        Debug.WriteLine("!!!Error MainWindow::FileListView_SelectedIndexChanged " + "ex->Message=" + exValRef.Message);
                    }
                }

                // Both the unavailable-path branch and the exception branch leave text in strBld;
                // then the counters show the file name with zero times and a stop-icon message box
                // lists the problem and the path.
                if (0 < strBld.Length)
                {
                    DisplatTimestempstrRef = "00:00:00";
                    setCounterInfo(Path.GetFileName(strRef), DisplatTimestempstrRef, DisplatTimestempstrRef, 0);
                    MessageBox.Show(strBld.ToString(), "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    //エラー無し
                    setItemIndexSlider(strRef);
                }

                // m_bSelect is set whenever at least one row is selected, whether or not the file
                // could be opened.
                this.m_bSelect = true;
            }

            // The status panel, the list context menu and the slider focus are refreshed on every
            // call, with or without a selection.
            setStatusToUpperPanel();
            RefreshListContexstMenu();

            axVSTimeSliderEx1.Focus();
        }
        /// <summary>
        /// [音声] 変更後選択状態変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            string strVal;
            // Raised for each item whose selection changes, both when it is selected and when it
            // is deselected; that item's path is passed to SetPlayFileStatus with EndStatus.
            int nCurrIndex = e.ItemIndex;

            strVal = this.FileListView.Items[nCurrIndex].Name;
            SetPlayFileStatus(strVal, StatusType.EndStatus);           //ファイル再生状態セット
        }
        /// <summary>
        /// ファイルリストビューカラム幅変更中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            int nMinwidth;
            int nColIndex = e.ColumnIndex;
            // The minimum width comes from GetHederWidth for the column's Tag, which is unboxed
            // here directly as an int. A drag narrower than that is cancelled and the width held
            // at the minimum; with a minimum of 80, a drag to 60 leaves the column at 80.
            nMinwidth = GetHederWidth((int)((FileListView.Columns[nColIndex]).Tag));
            if (e.NewWidth < nMinwidth)
            {
                e.Cancel = true;
                e.NewWidth = nMinwidth;
            }
        }
        /// <summary>
        /// [音声] リストビューメニュー '切り取り'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileCutToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (FileListView.SelectedItems.Count != 0)
            {
                // Every selected item's path goes into a MOVE CopyFiles that is pushed onto the
                // internal clipboard; no file moves until paste. The loop runs only under the
                // Count check, so an empty selection adds nothing, and checked arithmetic throws
                // on overflow instead of wrapping.
                CopyFiles cf = new CopyFiles(Handle, CopyFiles.CopyMode.MOVE);
                int i = 0;
                if (FileListView.SelectedItems.Count > 0)
                {
                    do
                    {
                        cf.Sources.Add(FileListView.SelectedItems[i].Name);
                        checked
                        {
                            i += 1;
                        }
                    }
                    while (i < FileListView.SelectedItems.Count);
                }
                m_interClipboard.PushOperation(cf);
                // Both views are invalidated so FileListView_DrawSubItem repaints the cut rows
                // gray, and both context menus are refreshed for the new clipboard content.
                FolderTreeView.Invalidate();
                FileListView.Invalidate();
                RefreshListContexstMenu();
                RefreshTreeContexstMenu();
            }
        }
        /// <summary>
        /// [音声] リストビューメニュー 'コピー'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileCopyToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            if (FileListView.SelectedItems.Count != 0)
            {
                // Same steps as cut but in COPY mode, so the rows are not drawn gray and paste
                // puts a clone of the entry back on the clipboard.
                CopyFiles cf = new CopyFiles(Handle, CopyFiles.CopyMode.COPY);
                int i = 0;
                if (FileListView.SelectedItems.Count > 0)
                {
                    do
                    {
                        cf.Sources.Add(FileListView.SelectedItems[i].Name);
                        checked
                        {
                            i += 1;
                        }
                    }
                    while (i < FileListView.SelectedItems.Count);
                }
                m_interClipboard.PushOperation(cf);
                FolderTreeView.Invalidate();
                FileListView.Invalidate();
                RefreshListContexstMenu();
                RefreshTreeContexstMenu();
            }
        }
        /// <summary>
        /// [音声] リストビューメニュー '貼り付ける'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FilePasteToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Runs only when the clipboard's current operation is a CopyFiles. It pops the
            // operation; a COPY is pushed back as a clone so the same files can be pasted again,
            // while a MOVE is not pushed back.
            if (m_interClipboard.Operation.GetType() == typeof(CopyFiles))
            {
                var operation = m_interClipboard.PopOperation();

                var op = operation as CopyFiles;
                if (op.Mode == CopyFiles.CopyMode.COPY)
                {
                    m_interClipboard.PushOperation((IOperation)operation.Clone());
                }

                string filename;
                string destpath;
                // srcpath holds the folder of the selected tree node and serves as the target:
                // Destinations is cleared and rebuilt as that folder plus each source's file name,
                // index for index. For example sources dir1\a.wav and dir1\b.wav pasted onto dir2
                // give dir2\a.wav and dir2\b.wav.
                var srcpath = getFilePath(FolderTreeView.SelectedNode);

                op.Destinations.Clear();
                var loopTo = op.Sources.Count - 1;
                for (int i = 0; i <= loopTo; i += 1)
                {
                    filename = Path.GetFileName(op.Sources[i]);
                    destpath = Path.Combine(srcpath, filename);
                    op.Destinations.Add(destpath);
                }

                // A failed Do records no operation; a successful one is recorded by
                // setLastOperation and the list is reloaded from the selected folder so the pasted
                // files appear.
                if (!operation.Do())
                {
                    setLastOperation(null);
                }
                else
                {
                    setLastOperation(operation);
                    SetFileList(getFilePath(FolderTreeView.SelectedNode));
                }

                RefreshListContexstMenu();
                RefreshTreeContexstMenu();
            }
        }
        /// <summary>
        /// [音声] リストビューメニュー '削除'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileDelToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The paths of all selected rows are collected and run as one RemoveFiles operation
            // with the form's handle; with no selection the list stays empty and is still passed
            // on.
            List<string> files = new List<string>();

            int count = 0;
            int cnt = FileListView.SelectedItems.Count;
            if (0 < cnt)
            {
                do
                {
                    files.Add(FileListView.SelectedItems[count].Name);
                    checked
                    {
                        count += 1;
                    }
                }
                while (count < cnt);
            }
            IntPtr wHandle = this.Handle;

            RemoveFiles op = new RemoveFiles(files, wHandle);

            // On success the operation is recorded, the list is reloaded from m_StrFullPath when
            // that is not empty, and the selection handler is called directly to refresh the
            // counter and menus for whatever is selected now.
            if (!op.Do())
            {
                setLastOperation(null);
            }
            else
            {
                setLastOperation(op);

                //ツリーを再取得するとき
                if (m_StrFullPath != string.Empty)
                {
                    SetFileList(m_StrFullPath);
                }
                FileListView_SelectedIndexChanged(null, null);
            }
        }
        /// <summary>
        /// [音声] リストビューメニュー '名前の変更'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileRenameToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            int selectedIndex;
            // The last item in SelectedItems gets the edit box; LabelEdit is set to true first
            // because ListViewItem.BeginEdit requires it.
            selectedIndex = FileListView.SelectedItems.Count - 1;
            this.FileListView.LabelEdit = true;
            this.FileListView.SelectedItems[selectedIndex].BeginEdit();
        }
        /// <summary>
        /// [音声] ファイル一覧ビュー'ファイル名'編集前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_BeforeLabelEdit(System.Object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            // The item's Text is blanked and its bounds invalidated so the old name is not drawn
            // behind the edit box; FileListView_AfterLabelEdit restores or replaces it. The delete
            // and play commands stay disabled until the edit ends.
            this.FileListView.Items[e.Item].Text = "";

            Rectangle rc;
            rc = this.FileListView.Items[e.Item].Bounds;

            //ラベルが消えたままにならないように再描画する。
            this.FileListView.Invalidate(rc);

            this.FileDelToolStripMenuItem.Enabled = false;
            this.FiledDelMenuItem.Enabled = false;
            this.PlayImageButton.Enabled = false;
            this.PlayMenuItem.Enabled = false;
        }
        /// <summary>
        /// [音声] ファイル一覧ビュー'ファイル名'編集後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_AfterLabelEdit(System.Object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            // Characters in this set are rejected in a new name; the warning below shows the same
            // set to the user.
            char[] arrIlleagalChar = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            string tempOrg;
            string tempChange;
            string message;
            RenameFile rf;
            Rectangle rc;

            string strOrg = Path.GetFileName(this.FileListView.Items[e.Item].Name);
            //キャンセルの場合
            if (e.Label == (string)null)
            {
                // A null Label means the edit was cancelled without change: the commands are
                // re-enabled and the blanked Text is restored to the file name taken from the
                // item's Name path, then repainted.
                this.FileDelToolStripMenuItem.Enabled = true;
                this.FiledDelMenuItem.Enabled = true;
                this.PlayImageButton.Enabled = true;
                this.PlayMenuItem.Enabled = true;
                this.FileListView.Items[e.Item].Text = strOrg;

                //消したラベルを再度描画する。
                rc = this.FileListView.Items[e.Item].Bounds;
                this.FileListView.Invalidate(rc);
                return;
            }
            //文字列長が0の場合
            if (e.Label.Length == 0)
            {
                // An empty name, a name with a rejected character, a refused extension change and
                // a failed rename all set CancelEdit and reopen the editor on the focused item, so
                // the user stays in the edit until a usable name is given or the edit is
                // cancelled.
                e.CancelEdit = true;
                this.FileListView.FocusedItem.BeginEdit();
                return;
            }
            //不正な文字が含まれる場合
            if ((e.Label.IndexOfAny(arrIlleagalChar) >= 0))
            {
                MessageBox.Show("ファイル名には次の文字は使えません。\r\n \\ / : * ? \" < > |", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
                this.FileListView.FocusedItem.BeginEdit();
                return;
            }

            //Editring状態で編集UIを閉じることがあるので、SelectedItems(i)の使用を止める。。
            tempOrg = this.FileListView.Items[e.Item].Name;

            // The new full path keeps the original folder and takes the typed label as file name.
            // For example dir\a.wav renamed to b.mp3 gives dir\b.mp3; the extensions differ, so
            // the user is asked before the rename goes on.
            tempChange = Path.Combine(Path.GetDirectoryName(tempOrg), e.Label);
            //拡張子が異なっていれば
            if (Path.GetExtension(tempChange) != Path.GetExtension(tempOrg))
            {
                //ユーザにメッセージ表示
                message = "拡張子を変更すると、ファイルが使えなくなる可能性があります。\r\n変更しますか？";

                if (MessageBox.Show(message, "警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    //キャンセルすると編集状態になる
                    e.CancelEdit = true;
                    this.FileListView.FocusedItem.BeginEdit();
                    return;
                }
            }

            //ファイル名変更処理を行い，編集したラベルの内容で上書きする
            rf = new RenameFile(tempOrg, tempChange);
            // On success the rename is recorded, the item's Name takes the new path, and because
            // CancelEdit stays false the ListView shows the typed label as Text. The counter's
            // file name is updated only when it showed the old name.
            if (rf.Do())
            {
                //操作記録
                setLastOperation(rf);

                this.FileListView.Items[e.Item].Name = tempChange;
                if ((string.Equals(this.FileNameLabel.Text, Path.GetFileName(tempOrg))))
                {
                    setCounterInfo(Path.GetFileName(tempChange), null, null, 0);
                }

                this.FileDelToolStripMenuItem.Enabled = true;
                this.FiledDelMenuItem.Enabled = true;
                this.PlayImageButton.Enabled = true;
                this.PlayMenuItem.Enabled = true;
            }
            else
            {
                e.CancelEdit = true;
                this.FileListView.FocusedItem.BeginEdit();
            }


        }
        /// <summary>
        /// [音声] ファイル一覧ビュー@ アイテムドラック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // ファイル名が選ばれている場合のみ
            if (this.FileListView.SelectedItems.Count > 0)
            {
                // ドラッグ＆ドロップを実行
                this.FileListView.DoDragDrop(this.FileListView.SelectedItems, DragDropEffects.Copy);
            }

        }
        /// <summary>
        /// [音声] ファイル一覧ビュー@ キーダウン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileListView_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl with Space, Right or Left and Shift with Up, Down, Page Up (Prior) or Page Down
            // (Next) are marked handled; every other key combination reaches the list's default
            // handling.
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.Space:
                    case Keys.Right:
                    case Keys.Left:

                        //デフォルトの処理を行わない。
                        e.Handled = true;
                        break;
                }
            }
            else if (e.Shift)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                        //デフォルトの処理を行わない。
                        e.Handled = true;
                        break;

                    case Keys.Prior:
                    case Keys.Next:
                        //デフォルトの処理を行わない。
                        e.Handled = true;
                        break;
                }
            }
        }


        /// <summary>
        /// Every character key press is marked handled, so typed characters are not passed on to
        /// the list's default handling.
        /// </summary>
        private void FileListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            //デフォルトの処理を行わない。
            e.Handled = true;
        }

        /// <summary>
        /// Both the tracking and the value-changed events copy the slider value to the player's
        /// volume, so the volume follows the thumb while dragging as well as when the value
        /// settles.
        /// </summary>
        private void volumeSlider_ThumbTrackingChanged(object sender, System.EventArgs e)
        {
            _player.Volume = (int)volumeSlider.Value;
        }

        private void volumeSlider_ValueChanged(object sender, System.EventArgs e)
        {
            _player.Volume = (int)volumeSlider.Value;
        }

        /// <summary>
        /// Speed is set the same way from both events, passing TornImageButton's Checked state
        /// along with the slider value.
        /// </summary>
        private void playSpeedSlider_ThumbTrackingChanged(object sender, System.EventArgs e)
        {
            bool isVolume = TornImageButton.Checked;
            _player.SetSpeed(playSpeedSlider.Value, isVolume);
        }

        private void playSpeedSlider_ValueChanged(object sender, System.EventArgs e)
        {
            bool isVolume = TornImageButton.Checked;
            _player.SetSpeed(playSpeedSlider.Value, isVolume);
        }

        /// <summary>
        /// [パネル] カキオコシパネル＠切り替えボタン
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void KakiokosiimageButton_Click(object sender, System.EventArgs e)
        {
            // This and the panel and open/close buttons below only forward to the matching panel
            // method.
            setKakiokosiPanel();
        }

        /// <summary>
        /// [パネル] 音声編集パネル＠切り替えボタン
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void WaveImageButton_Click(object sender, System.EventArgs e)
        {
            setWaveEditPanel();
        }

        /// <summary>
        /// [パネル] 音声変換パネル＠切り替えボタン
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void FileHenkanImageButton_Click(object sender, System.EventArgs e)
        {
            setFileHenkanPanel();
        }

        /// <summary>
        /// 開閉ボタン＠クローズボタン
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void ClosePanelImageButton_Click(object sender, System.EventArgs e)
        {
            ClosePanel();
        }

        /// <summary>
        /// 開閉ボタン＠オープンボタン
        /// </summary>
        /// <param name="sender">[System.Object]イベントの送信元</param>
        /// <param name="e">[EventArgs]イベントデータ</param>
        private void OpenPanelImageButton_Click(object sender, System.EventArgs e)
        {
            OpenPanel();
        }

        /// <summary>
        /// インデックスの追加[ボタン]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndeximageButton_Click(System.Object sender, System.EventArgs e)
        {
            // When the sender is CKeyActionManager rather than the button itself, the button's
            // Enabled state is checked here, so the key action does nothing while the button is
            // disabled.
            if (sender.GetType() == typeof(CKeyActionManager))
            {
                if (this.IndeximageButton.Enabled == false)
                {
                    return; //何もしない
                }
            }

            // At most 32 index entries are kept; with 32 already stored a warning is shown and
            // nothing is added.
            if (32 <= m_currentWaveFile.IndexList.Count)
            {
                MessageBox.Show("インデックスの数が上限を超えました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // axVSTimeSliderEx2's position is relative to the zoom window of
                // axVSTimeSliderEx1, so adding ZoomWindowPos gives the absolute position stored in
                // IndexList. For a zoom window starting at 120000 with the thumb at 5000, the list
                // gets 125000 while the mark goes at 5000 on the zoomed slider. A position already
                // in the list is skipped, so no duplicate mark is added.
                long zoomedindex = axVSTimeSliderEx1.ZoomWindowPos + (long)axVSTimeSliderEx2.Pos;

                if (m_currentWaveFile.IndexList.Contains(zoomedindex) == false)
                {
                    axVSTimeSliderEx2.AddIndex(axVSTimeSliderEx2.Pos, 0U);
                    m_currentWaveFile.IndexList.Add(zoomedindex);
                }
            }
        }

        /// <summary>
        /// インデックスの削除[ボタン]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndexDelimageButton_Click(System.Object sender, System.EventArgs e)
        {
            int selected_index;
            uint pos = 0;
            int pos_index;
            uint prev_pos;
            uint dummy_pos = 0;
            uint len = 0;
            int inc;
            int count;

            // The key-action check reads IndeximageButton's Enabled state, the same test as the
            // add handler.
            if (sender.GetType() == typeof(CKeyActionManager))
            {
                if (this.IndeximageButton.Enabled == false)
                {
                    return; //何もしない
                }
            }


            // A selected mark on the zoomed slider is removed directly: its relative position is
            // made absolute to find the IndexList entry, then the mark itself is deleted.
            selected_index = this.axVSTimeSliderEx2.SelectedIndex;
            if (0 <= selected_index)
            {
                axVSTimeSliderEx2.GetIndex(selected_index, ref pos, ref len);

                pos = axVSTimeSliderEx1.ZoomWindowPos + pos;

                m_currentWaveFile.IndexList.Remove(pos);

                axVSTimeSliderEx2.DeleteIndex(selected_index);
            }
            else
            {
                // With no mark selected, the mark removed is the one with the largest position at
                // or before the thumb. The loop keeps the best candidate in prev_pos and
                // pos_index; for marks at 100, 300 and 500 with the thumb at 350, it ends with
                // position 300 at index 1. If every mark lies after the thumb, pos_index stays -1
                // and nothing is removed.
                pos = axVSTimeSliderEx2.Pos;

                prev_pos = 0;
                pos_index = -1;

                count = 0;

                if (0U < axVSTimeSliderEx2.GetIndexCount())
                {
                    do
                    {
                        axVSTimeSliderEx2.GetIndex(count, ref dummy_pos, ref len);

                        if (dummy_pos <= pos && prev_pos <= dummy_pos)
                        {
                            prev_pos = dummy_pos;
                            pos_index = count;
                        }

                        count = (int)(count + 1);
                    }
                    while ((uint)count < axVSTimeSliderEx2.GetIndexCount());

                    if (0 <= pos_index)
                    {
                        // The relative position is made absolute before removing it from
                        // IndexList, matching how the add handler stored it.
                        prev_pos = axVSTimeSliderEx1.ZoomWindowPos + prev_pos;

                        m_currentWaveFile.IndexList.Remove(prev_pos);

                        axVSTimeSliderEx2.DeleteIndex(pos_index);
                    }
                }

            }
        }

        /// <summary>
        /// 次のインデックスへ移動[ボタン]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IndeximageButtonSkip_Click(System.Object sender, System.EventArgs e)
        {
            uint pos;
            uint next_pos;
            int count;
            uint forward_pos = 0;
            uint backward_pos;
            uint len = 0;
            uint cspos = 0;
            uint cslen = 0;

            if (sender.GetType() == typeof(CKeyActionManager))
            {
                if (this.IndeximageButton.Enabled == false)
                {
                    return; //何もしない
                }
            }

            // With no marks there is nothing to move to, so the handler returns without touching
            // either slider.
            if (0U == axVSTimeSliderEx2.GetIndexCount())
            {
                //インデックス無い
                return;
            }

            pos = axVSTimeSliderEx2.Pos;

            //選択範囲の先頭までにならないよう末尾に移動
            axVSTimeSliderEx2.GetRange(ref cspos, ref cslen);

            // cslen from GetRange plus one serves as a value above every mark inside the range;
            // next_pos and backward_pos start there so any mark found replaces them.
            forward_pos = cslen + 1U;

            next_pos = forward_pos;
            backward_pos = forward_pos;

            count = 0;

            if (0U < axVSTimeSliderEx2.GetIndexCount())
            {
                do
                {
                    // Each pass reads one mark: next_pos keeps the smallest mark after the thumb
                    // and backward_pos the smallest mark of all. For marks at 100, 300 and 500
                    // with the thumb at 200, next_pos becomes 300 and backward_pos 100.
                    axVSTimeSliderEx2.GetIndex(count, ref forward_pos, ref len);

                    if (pos < forward_pos && forward_pos < next_pos)
                    {
                        next_pos = forward_pos;
                    }

                    if (forward_pos < backward_pos)
                    {
                        backward_pos = forward_pos;
                    }

                    count = (int)(count + 1);
                }
                while ((uint)count < axVSTimeSliderEx2.GetIndexCount());

                //指標の移動
                if (next_pos < (cslen + 1U))
                {
                    //現在位置から順方向に指標を発見
                    axVSTimeSliderEx2.Pos = next_pos;
                    // Both sliders move: the zoomed slider to the relative mark position, the main
                    // slider to the same point made absolute. When no mark lies after the thumb,
                    // the else branch wraps to the first mark; with the thumb at 500 in the
                    // example above it jumps back to 100.
                    axVSTimeSliderEx1.Pos = axVSTimeSliderEx1.ZoomWindowPos + next_pos;
                }
                else
                {
                    //先頭の指標に移動
                    axVSTimeSliderEx2.Pos = backward_pos;
                    axVSTimeSliderEx1.Pos = axVSTimeSliderEx1.ZoomWindowPos + backward_pos;
                }

                //その他の表示切替
                axVSTimeSliderEx1_PosChanged(this, null);
            }


        }

        /// <summary>
        /// 音源の入力[ボタン]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecImageButton_Click(System.Object sender, System.EventArgs e)
        {
            //機能停止
            return;
        }




        /// <summary>
        /// 音声波形の部分表示拡大[ボタン]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExpansimageButton_Click(System.Object sender, System.EventArgs e)
        {
            // Same key-action guard as the index buttons, here against this button's own Enabled
            // state.
            if (sender.GetType() == typeof(CKeyActionManager))
            {
                if (this.ExpansimageButton.Enabled == false)
                {
                    return; //何もしない
                }
            }

            //スライダ連動停止
            _player.CanPlay = false;

            // CanPlay stays false while the zoom window is changed and is set true again before
            // the zoom-changed handler and setSliderInfo refresh the other displays.
            uint NewSize;
            double posF;
            uint sX;
            uint cx;
            // The stored expansion setting is divided by 10, and the new window size is that many
            // hundredths of the current size. For example a stored 500 gives 50, halving a 600000
            // window to 300000.
            float expansionRatio = (float.Parse((m_RegMgr.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_PLAYRANGE_EXPANSION)).ToString()))/10;
            float dataDefEx = float.Parse((m_RegMgr.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Default, RegistryManager.REG_NAME_PLAYRANGE_EXPANSION)).ToString());
            // The reduction button is enabled on every expansion step.
            this.ReductionimageButton.Enabled = true;

            cx = axVSTimeSliderEx1.ZoomWindowPos;
            sX = axVSTimeSliderEx1.ZoomWindowSize;
            // 中心
            sX = (axVSTimeSliderEx1.ZoomWindowSize >> 1) + cx;
            NewSize = (uint)((float)axVSTimeSliderEx1.ZoomWindowSize * expansionRatio / 100);

            //現在のポインタ位置
            uint pos = axVSTimeSliderEx1.Pos;
            // The window is rescaled around its centre: sX is the centre, posF the new half-width
            // and the new start is sX minus posF. With a window at 100000 of size 600000 and ratio
            // 50, sX is 400000, posF 150000 and the new start 250000, keeping 400000 in the
            // middle. When posF exceeds sX the start is set to 0 instead of subtracting past zero
            // in unsigned arithmetic.
            posF = (float)(sX - cx) * expansionRatio / 100;

            if (posF > sX)
            {
                axVSTimeSliderEx1.ZoomWindowPos = 0U;
            }
            else
            {
                axVSTimeSliderEx1.ZoomWindowPos = (uint)(sX - posF);
            }

            //音声波形ズーム位置＋ズーム幅が総再生時間を超えてしまった場合
            if (axVSTimeSliderEx1.ZoomWindowPos + NewSize > 3600U * 1000U)
            {
                //ズーム幅拡大停止
                if (axVSTimeSliderEx1.ZoomWindowPos == 0)
                {
                    // The window must end within 3600000: a window starting at 0 is capped to that
                    // size, a size above it is capped and started at 0, and otherwise the start
                    // moves back so the window ends exactly at the limit, for example start
                    // 3400000 with size 400000 becomes start 3200000. Once the size reaches the
                    // limit, the all-select and expansion buttons are disabled.
                    NewSize = 3600U * 1000U;
                }
                else if ((3600000U) < NewSize)
                {
                    axVSTimeSliderEx1.ZoomWindowPos = 0;
                    NewSize = 3600000U;
                }
                else
                {
                    axVSTimeSliderEx1.ZoomWindowPos = (3600U * 1000U) - NewSize;
                }

                //ズーム幅が総再生時間と一致したら
                if ((3600U * 1000U) <= NewSize)
                {
                    //端っこ
                    this.AllSelectimageButton.Enabled = false;
                    this.ExpansimageButton.Enabled = false;
                }
            }

            //ズーム変更
            axVSTimeSliderEx1.ZoomWindowSize = NewSize;

            // The pointer position saved before the zoom change is written back after the new size
            // is set, so the current point in the audio is kept.
            axVSTimeSliderEx1.Pos = pos;

            //スライダ連動再開
            _player.CanPlay = true;

            //他の表示切替
            axVSTimeSliderEx1_ZoomWindowChanged(this, null);

            setSliderInfo();

        }


    }
}
