/*
 * Handles the main window's lifecycle, its menu commands and the folder tree. Loading checks the
 * temporary area's free space. Closing saves the scribe view and the settings, resets the player
 * and detaches the key handlers. Most menu handlers pass the command to the folder-tree handler or
 * the file-list handler, depending on which one has a selection. m_lastOperation acts as the
 * single undo slot, and m_interClipboard holds a pending cut or copy. The tree events keep
 * m_selectedNode, m_selectedNodeText and m_StrFullPath in step with the selected folder, and later
 * deletes, renames and list reloads read those fields. m_createFolder tells the label-edit handler
 * whether to record a new-folder undo or a rename undo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonSource;
using CommonControl;

namespace VoiceWriting
{
	public partial class MainWindow : Form
	{
		private void MainWindow_Load(object sender, EventArgs e){
		    // When the configured temporary area lacks free space, the setting is switched back to
		    // the default before the message appears. The dialog therefore reports a change
		    // already made rather than asking the user to make one.
		    if(!FrmTemporarySettings.HasEnoughFreeSpace()){
		        FrmTemporarySettings.SaveDefaultSetting();
		        StringBuilder valMessage = new StringBuilder();
		        valMessage.Append("一時領域として設定しているフォルダ（ドライブ）の空き容量が不足しています。");
		        valMessage.Append("Windowsのtempフォルダに設定を変更します。");
		        valMessage.Append("\r\n");
		        valMessage.Append("他のフォルダ（ドライブ）を設定する場合は、設定メニューから、");
		        valMessage.Append("一時領域の設定ダイアログを表示し変更してください。");
		        MessageBox.Show(valMessage.ToString(), "一時領域の空き容量不足", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		    setLastPlayInfo();
		    
		    // 上にあるコントロールパネルを開く/閉じるのボタン表示を変更
		    if(m_bShortWnd){
		        // m_bShortWnd decides which of the two panel buttons is shown. Exactly one of them
		        // is visible after load.
		        OpenPanelImageButton.Visible = true;
		        ClosePanelImageButton.Visible = false;
		    }else{
		        OpenPanelImageButton.Visible = false;
		        ClosePanelImageButton.Visible = true;
		    }
		}
		
		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e){
		    
		    // 現在のサウンドがあれば、保存ファイル名を設定しておく
		    if (null != m_currentSound) {
		        // The save name is the sound's file name with every dot turned into an underscore,
		        // e.g. "rec01.wav" becomes "rec01_wav". It is set before Closing() so the scribe
		        // view already holds it when it closes.
		        string valSaveName = System.IO.Path.GetFileName(m_currentSound.FileName);
		        valSaveName = valSaveName.Replace(".", "_");
		        KakiokosiScribeView.SaveFileName = valSaveName;
		    }
		    
		    // 書き起こしを終了する
		    // キャンセルならメイン画面に戻る
		    if (CommonControl.ScribeView.FILE_SAVE_CANCEL == this.KakiokosiScribeView.Closing()){
		        // A cancelled save stops the close here. This happens before the settings are
		        // saved, the player is reset or the key handlers are removed, so the window keeps
		        // running unchanged.
		        e.Cancel = true;
		        this.Show();
		        return;
		    }
		     
		    // 各種設定を保存
		    saveCurrentSettings();
		    // 音源を停止し、波形ファイルを再設定しておく
		    var player = _player;
		    // Playback is stopped and the wave file rewritten only when a sound is loaded and a
		    // wave file object exists. The player reset below runs in either case.
		    if (player.CurSound != null && m_currentWaveFile != null){
		        player.Stop();
		        m_currentWaveFile.SetWaveFile(_player.FileName, true);
		    }
		    // 音源プレーヤーをリセット
		    _player.Reset();
		    
		    // キーの設定を解除
		    m_keyMan.OnKeyActionBack               -= m_EHndPrev;
		    // Together with the line above, this block detaches all fifteen key actions. Each -=
		    // removes a handler only if the m_EHnd field still holds the same delegate instance
		    // that was subscribed.
		    m_keyMan.OnKeyActionPlay               -= m_EHndPlay;
		    m_keyMan.OnKeyActionNext               -= m_EHndNext;
		    m_keyMan.OnKeyActionFastForward        -= m_EHndFastForward;
		    m_keyMan.OnKeyActionFastRewind         -= m_EHndFastRewind;
		    m_keyMan.OnKeyActionSpeedUp            -= m_EHndSpeedUp;
		    m_keyMan.OnKeyActionSpeedDown          -= m_EHndSpeedDown;
		    m_keyMan.OnKeyActionRewind             -= m_EHndRewind;
		    m_keyMan.OnKeyActionCounterCopy        -= m_EHndCounterCopy;
		    m_keyMan.OnKeyActionCounterSetting     -= m_EHndCounterSetting;
		    m_keyMan.OnKeyActionExpansion          -= m_EHndExpansion;
		    m_keyMan.OnKeyActionReduction          -= m_EHndReduction;
		    m_keyMan.OnKeyActionAllSelect          -= m_EHndAllSelect;
		    m_keyMan.OnKeyActionPlayRangeMoveRight -= m_EHndPlayRangeMoveRight;
		    m_keyMan.OnKeyActionPlayRangeMoveLeft  -= m_EHndPlayRangeMoveLeft;
		    
		    // PIDを更新する
		    m_RegMgr.UpdatePID();
		}
		
		private void MainWindow_MouseMove(object sender, MouseEventArgs e){
		    System.Drawing.Point point = e.Location;
		    // GetChildAtPoint with a point in the form's coordinates returns the direct child
		    // under the pointer, disabled children included. That is what lets a disabled control
		    // get a tooltip here.
		    Control control = ((Control)sender).GetChildAtPoint(point);    // マウス位置のコントロールを取得
		    if (null != control) {
		        // A disabled control does not show its own tooltip, so its text is shown by hand
		        // at the control's centre. m_IsToolTipShown stops it from being shown again on
		        // every mouse move over the same control.
		        if (!control.Enabled && !m_IsToolTipShown) {
		            // コントロールが無効な場合
		            string toolTipText = toolTip1.GetToolTip(control);
		            System.Drawing.Point toolTipPoint = new System.Drawing.Point(control.Width / 2, control.Height / 2);    
		            toolTip1.Show(toolTipText, control, toolTipPoint, toolTip1.AutoPopDelay);      // ツールチップを表示
		            m_IsToolTipShown = true;
		        }
		    }else{
		        // コントロールでない場合
		        toolTip1.Hide(this);
		        // Clearing the flag once the pointer is over no child control lets the next
		        // disabled control show its tooltip.
		        m_IsToolTipShown = false;
		    }
		}
		
		#region KeyDownイベント
		/// <summary>
		/// Escキーが押されたときの処理
		/// </summary>
		private void MainWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
		    
		    // Esc cancels only a pending cut or copy, meaning an operation whose exact type is
		    // CopyFiles or CopyFolders. Any other pending operation stays on the internal
		    // clipboard.
		    if (e.KeyCode == Keys.Escape) {
		        // Escキーが押された場合
		        if (m_interClipboard.Operation != null) {
		            if ((m_interClipboard.Operation.GetType() == typeof(CopyFiles)) ||
		                (m_interClipboard.Operation.GetType() == typeof(CopyFolders))   ) {
		                // 切り取りもしくはコピーの待機状態を解除する
		                m_interClipboard.ClearOperation();
		                // Both views are repainted so the gray cut highlight drawn by
		                // FolderTreeView_DrawNode disappears. Both context menus are then rebuilt,
		                // because their state depends on the clipboard.
		                FolderTreeView.Invalidate();
		                FileListView.Invalidate();
		                // コンテキストメニューを更新する
		                RefreshTreeContexstMenu();
		                RefreshListContexstMenu();
		            }
		        }
		    }
		}
		#endregion
		//////////////////////////
		//
		//  各種メニューの実装
		//
		//////////////////////////
		#region メニュー
		#region ファイルメニュー
		#region 削除
		/// <summary>
		/// 削除メニュー選択時
		/// </summary>
		private void FiledDelMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // フォルダが選択されているとき
		    if (FolderTreeView.SelectedNode.IsSelected == true && 
		    ( FileListView.SelectedItems.Count == 0 )  ){
		        // フォルダを削除する
		        FolderDeleteToolStripMenuItem_Click(this, null);
		            
		    }else if (FileListView.SelectedItems.Count != 0){
		        // ファイルを削除する
		        FileDelToolStripMenuItem_Click(this, null);
		    }
		}
		#endregion
		
		//************************************************************
		//
		//   ファイル名の変更
		//
		//************************************************************
		#region ファイル名の変更
		/// <summary>
		/// ファイル名メニュー選択時
		/// </summary>
		private void ChgFileNameMenuItem_Click(System.Object sender, System.EventArgs e){
		    // フォルダ名が選択されているとき
		    if (FolderTreeView.SelectedNode.IsSelected == true && 
		        FileListView.SelectedItems.Count == 0) {
		        // The folder branch runs only when the tree has a selected node and the list has
		        // no selection. Any selected list item sends the rename to the file handler
		        // instead. With neither, nothing happens.
		        FolderRenameToolStripMenuItem_Click(this, null);
		            
		    }else if (FileListView.SelectedItems.Count != 0){
		        FileRenameToolStripMenuItem_Click(this, null);
		    }
		}
		
		/// <summary>
		/// フォルダ作成メニュー選択時
		/// </summary>
		private void CleateFolderMenuItem_Click(object sender, System.EventArgs e){
		    // Forwards to the tree context-menu handler, so the new folder is created under the
		    // current folder.
		    FolderCleateToolStripMenuItem_Click(this, null);
		}
		
		/// <summary>
		/// 終了メニュー選択時
		/// </summary>
		private void ExitMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // Close raises MainWindow_FormClosing, where a cancelled save in the scribe view can
		    // still keep the window open.
		    this.Close();
		}
		#endregion
		#endregion
		#region 編集メニュー
		/// <summary>
		/// 元に戻すメニューを押されたとき使用する
		/// </summary>
		private void ResetMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // m_lastOperation is a single undo slot. With nothing recorded, the menu does nothing.
		    if (m_lastOperation != null)
		    {
		        // アンドゥ実行
		        bool result = false;
		        // Undo runs inside try/finally, so the wait cursor is restored even if Undo
		        // throws. An exception still skips the clearing and refreshing below.
		        try{
		            this.Cursor = Cursors.WaitCursor;
		            result = m_lastOperation.Undo();
		        }finally{
		            this.Cursor = Cursors.Default;
		        }
		        
		        // アンドゥ失敗時はエラーダイアログを表示
		        if (result == false)
		        {
		            // After a failed undo the slot is still cleared below, so the same operation
		            // cannot be tried twice.
		            MessageBox.Show("元に戻す操作に失敗しました。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }
		        
		        // 元に戻す操作を解除
		        setLastOperation(null);
		        // 編集ツリーを更新
		        RefreshExplorerTree(FolderTreeView);
		        // Both trees are rebuilt because an undone move, rename, create or delete can
		        // change folders shown in either tree.
		        RefreshExplorerTree(FileHenkanTreeView);
		        // ファイルリストを更新
		        SetFileList(m_StrFullPath);
		        // カウンター情報をクリア
		        string noInfo = "00:00:00";
		        // The counter is reset to an empty name and zero times, since the sound it showed
		        // may have moved or vanished with the undo.
		        setCounterInfo(string.Empty, noInfo, noInfo, 0);
		        setItemIndexSlider(string.Empty);
		        // 上のパネルの情報を更新
		        setStatusToUpperPanel();
		    }
		}
		
		/// <summary>
		/// 切り取りメニュー押下時の処理
		/// </summary>
		private void CutMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    //フォルダが選択されているとき
		    if (FolderTreeView.SelectedNode.IsSelected == true && 
		    ( FileListView.SelectedItems.Count == 0 )  ){
		        // フォルダを切り取る
		        FolderCutToolStripMenuItem_Click(this, null);
		            
		    }else if  ( FileListView.SelectedItems.Count != 0 ){
		        // ファイルを切り取る
		        FileCutToolStripMenuItem_Click(this, null);
		    }
		    // Paste is enabled after the dispatch whichever branch ran.
		    PutMenuItem.Enabled = true;
		}
		
		/// <summary>
		/// コピーメニュー押下時の処理
		/// </summary>
		private void CopyMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    //フォルダが選択されているとき
		    if (FolderTreeView.SelectedNode.IsSelected == true && 
		    ( FileListView.SelectedItems.Count == 0 )  ){
		        //フォルダをコピーする
		        FolderCopyToolStripMenuItem_Click(this, null);
		            
		    }else if ( FileListView.SelectedItems.Count != 0 ){
		        // ファイルをコピーする
		        FileCopyToolStripMenuItem_Click(this, null);
		    }
		    // As with cut, paste is enabled after the dispatch regardless of the branch taken.
		    PutMenuItem.Enabled = true;
		}
		
		/// <summary>
		/// 貼り付けメニュー選択時の処理
		/// </summary>
		private void PutMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // フォルダの時はフォルダ貼り付けをファイルの時はファイル貼り付けを実行
		    if (FolderTreeView.SelectedNode.IsSelected == true) {
		        // フォルダに貼り付けを実行する
		        FolderPasteToolStripMenuItem_Click(this, null);
		    }else if ( FileListView.SelectedItems.Count != 0 ){
		        // ファイルに貼り付けを実行する
		        FilePasteToolStripMenuItem_Click(this, null);
		    }
		    
		    // 元に戻すの状態を変更
		    this.setLastOperation(m_lastOperation);
		}
		
		/// <summary>
		/// すべて選択メニュー選択時の処理
		/// </summary>
		private void AllSelectMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // The count check guards the do-while, whose body runs once before its condition is
		    // tested. For example, with three items the indices 0, 1 and 2 are selected.
		    if (0 < FileListView.Items.Count)
		    {
		        int i = 0;
		        do
		        {
		            FileListView.Items[i].Selected = true;
		            i++;
		        }
		        while (i < FileListView.Items.Count);
		    }
		}
		
		/// <summary>
		/// 選択状態を反転メニュー選択時の処理
		/// </summary>
		private void ChangeSelectMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    
		    if (0 < FileListView.Items.Count)
		    {
		        // isSelected is the constant true, so the comparison below flips each item.
		        // Selected items become unselected and the rest become selected.
		        const bool isSelected = true;
		        
		        int i = 0;
		        do
		        {
		            if (isSelected == FileListView.Items[i].Selected) {
		                FileListView.Items[i].Selected = false;
		            }else {
		                FileListView.Items[i].Selected = true;
		            }
		            i++;
		        }
		        while (i < FileListView.Items.Count);
		    }
		}
		#endregion
		#region 設定メニュー
		/// <summary>
		/// 雑音抑制設定メニュー選択時の処理
		/// </summary>
		private void DeleteNoiseMenuItem_Click(object sender, System.EventArgs e)
		{
		    // 雑音抑制設定ダイアログ表示
		    FrmNoiceSettings dlg = new FrmNoiceSettings();
		    // The noise settings dialog is modal, and its result is not read here.
		    dlg.ShowDialog();
		}
		
		/// <summary>
		/// 強調成分設定メニュー選択時の処理
		/// </summary>
		private void CharSettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // 強調成分設定ダイアログ表示
		    FrmStrongCharSettings dlg = new FrmStrongCharSettings();
		    dlg.ShowDialog();
		}
		
		/// <summary>
		/// キー設定メニュー押下時の処理
		/// </summary>
		private void KeySettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // アプリケーションの動作を停止
		    m_DoKeySettings = true;
		    // キー設定ダイアログを表示
		    FrmKeySettings dlgKey = new FrmKeySettings();
		    // メインの設定フォントを設定する
		    dlgKey.SetFontName(m_FontName);
		    // m_DoKeySettings stays true for the whole modal dialog. It is cleared only after the
		    // playback menu shortcut text is refreshed and m_keyMan is flagged to reload its key
		    // settings.
		    dlgKey.ShowDialog();
		    // 再生部分のメニューアイテムの文字列を設定する
		    setMenuItemShortCutKeys();
		    // キー設定の再設定を行う
		    m_keyMan.m_KeySetStatus = true;
		    //アプリケーションの動作を再開
		    m_DoKeySettings = false;
		}
		
		/// <summary>
		/// スピーカー探索設定メニュー選択時の処理
		/// </summary>
		private void SpeakerSearchSetMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		
		}
		
		/// <summary>
		/// 録音設定メニュー選択時の処理
		/// </summary>
		private void WaveSettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    
		}
		
		/// <summary>
		/// 再生範囲設定メニュー押下時の処理
		/// </summary>
		private void PlayAreaSettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // 再生範囲設定ダイアログを表示
		    FrmPlayRangeSettings dlg = new FrmPlayRangeSettings();
		    // 設定フォントを変更する
		    dlg.SetFontName(m_FontName);
		    // 複数ファイル選択時はその旨を設定する
		    if(1 < FileListView.SelectedItems.Count){
		    	// Only a selection of two or more files sets IsMultiFiles. With one file or none,
		    	// the dialog keeps its default.
		    	dlg.IsMultiFiles = true;
		    }
		    // ダイアログ表示
		    dlg.ShowDialog();
		}
		
		/// <summary>
		/// ファイルリストの表示項目選択時の処理
		/// </summary>
		private void DetailDisplaySettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // 現在選択中アイテム配列IDを保管する
		    var listItemIndex = new List<int>();
		    // The selection is saved by index because SetFileList below rebuilds the list items.
		    // For example, selected indices 1 and 4 are reselected as positions 1 and 4 of the
		    // rebuilt list.
		    foreach (ListViewItem item in FileListView.SelectedItems) {
		        listItemIndex.Add(item.Index);
		    }
		    
		    // リストボックスに表示する項目を設定するダイアログを表示
		    var dlg = new FrmDisplaySettings();
		    // ダイアログのフォント名を更新
		    dlg.SetFontName(m_FontName);
		    
		    // Any result other than Cancel applies the new column layout.
		    if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
		    {
		        // リストの表示を再設定する
		        SetListColumn();
		        
		        // 表示しているフォルダがあるならば、一覧も更新する
		        if (m_StrFullPath != string.Empty) {
		            // The list is reloaded only when a folder path is held, so the new columns get
		            // their values.
		            SetFileList(m_StrFullPath);
		        }
		        
		        // ファイルリストの選択状態を戻す
		        foreach (int index in listItemIndex) {
		        	// Positions are restored, not items. The item now at each saved index becomes
		        	// selected.
		        	FileListView.Items[index].Selected = true;
		        }
		    }
		}
		
		/// <summary>
		/// 一時領域設定メニュー押下時の処理
		/// </summary>
		private void TempAreaSettingMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // 一時領域設定画面を表示
		    FrmTemporarySettings dlg = new FrmTemporarySettings();
		    // The temporary-area dialog receives the main window's font name before it is shown
		    // modally.
		    dlg.SetFontName(m_FontName);
		    dlg.ShowDialog();
		}
		#endregion
		#region ソフトメニュー
		/// <summary>
		/// 更新メニュー押下時の処理
		/// </summary>
		private void UpdateMenuItem_Click(System.Object sender, System.EventArgs e){
		    // 音源は停止状態にしておく（波形編集などで再生中だと処理に支障が出る）
		    var player = _player;
		    // Any status other than Idle is reset. m_bPlay is cleared at the same time, so the
		    // window's own play flag matches the now-idle player.
		    if(VoicePlayer.PlayStatus.Idle != player.Status){
		        m_bPlay = false;
		        player.Reset();
		    }
		    
		    // カウンター情報をクリアする
		    string noInfo = "00:00:00";
		    // The counter and slider label are cleared before the trees are rebuilt, since the
		    // selected sound may no longer be listed afterwards.
		    setCounterInfo(string.Empty, noInfo, noInfo, 0);
		    setItemIndexSlider(string.Empty);
		    
		    try{
		        // ツリーの表示を更新
		        this.Cursor = Cursors.WaitCursor;
		        // BeginUpdate holds painting while both trees are rebuilt. EndUpdate sits in the
		        // finally block, so painting resumes even if a rebuild throws.
		        FolderTreeView.BeginUpdate();
		        FileHenkanTreeView.BeginUpdate();
		    	RefreshExplorerTree(FolderTreeView);
		        RefreshExplorerTree(FileHenkanTreeView); 	
		    }finally{
		        this.Cursor = Cursors.Default;
		        FolderTreeView.EndUpdate();
		        FileHenkanTreeView.EndUpdate();
		        // Mono は更新中の並べ替えでは表示順を計算し直さないので、更新を終えてから並べ替える
		        FolderTreeView.Sort();
		        FileHenkanTreeView.Sort();
		    }
		    
		    try{
		        
		        // 表示を元に戻す
		        this.Cursor = Cursors.WaitCursor;
		        // Setting SelectedNode to m_selectedNode raises AfterSelect. That handler skips
		        // nodes equal to m_selectedNode, so the file list is reloaded explicitly on the
		        // next line.
		        FolderTreeView.SelectedNode = m_selectedNode;
		        SetFileList(m_StrFullPath);
		    }finally{
		        this.Cursor = Cursors.Default;
		    }
		    
		    // コマンドボタンの状態を更新
		    onChangeStatus(enumSystemStateID.MainWindow);
		    
		    // 画面を再描画
		    this.Invalidate();
		}
		
		/// <summary>
		/// 書き起こし画面表示メニュー押下時の処理
		/// </summary>
		private void WriteWndDispMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    setKakiokosiPanel();
		}
		
		/// <summary>
		/// 波形編集画面表示メニュー押下時の処理
		/// </summary>
		private void WaveEditWndDispMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    setWaveEditPanel();
		}
		
		/// <summary>
		/// ファイル変換画面表示メニュー押下時の処理
		/// </summary>
		private void FileConvWndDispMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    setFileHenkanPanel();
		}
		
		/// <summary>
		/// ミニプレーヤー表示メニュー押下時の処理
		/// </summary>
		private void MiniPlayerChangeMenuItem_Click(object sender, System.EventArgs e)
		{
		    // 一時停止・再生中でなければ、メイン画面の再生と同じ選択ファイルの再生リストを渡す（選択がなければ空にする）
		    if (_player.Status == VoicePlayer.PlayStatus.Idle && setPlayList() <= 0)
		    {
		        // setPlayList is called only when the player is idle, because && short-circuits. A
		        // count of zero or less means there is nothing to play, so the player is reset and
		        // the counter cleared before the mini player opens.
		        _player.Reset();
		        setCounterInfo(string.Empty, "00:00:00", "00:00:00", 0);
		    }
		    FrmMiniPlayer dlg = new FrmMiniPlayer();
		    // ミニプレーヤーのスライダーは全体表示部と同じ範囲で表示する
		    dlg.ZoomWindowWidth = 3600000;
		    dlg.ZoomWindowMinSize = 36000;
		    dlg.axTimeSlider.SetRange(0, 3600000);
		    setSliderInfo();
		    setSelectedFileInfo();
		    dlg.ShowDialog();
		}
		#endregion
		#region 録音メニュー
		private void RecMenuItem_Click(object sender, System.EventArgs e){
		}
		
		/// <summary>
		/// 再生メニュー選択時の処理
		/// </summary>
		private void PlayMenuItem_Click(object sender, System.EventArgs e)
		{
		    // Checked is set before the play button handler is called, so that handler sees the
		    // intended state: true to play, false to pause.
		    PlayImageButton.Checked = true;
		    PlayImageButton_Click(this, null);
		}
		
		/// <summary>
		/// 一時停止メニュー選択時の処理
		/// </summary>
		private void PauseMenuItem_Click(object sender, System.EventArgs e)
		{
		    // Clearing Checked makes the shared play button handler take its pause path.
		    PlayImageButton.Checked = false;
		    PlayImageButton_Click(this, null);
		}
		
		/// <summary>
		/// 次のファイルメニュー押下時の処理
		/// </summary>
		private void NextFileMenuItem_Click(object sender, System.EventArgs e)
		{
		    NextImageButton_Click(this, null);
		}
		
		/// <summary>
		/// 前のファイルメニュー押下時の処理
		/// </summary>
		private void PrevFileMenuItem_Click(object sender, System.EventArgs e)
		{
		    BackImageButton_Click(this, null);
		}
		
		/// <summary>
		/// カウンターコピーメニュー選択時の処理
		/// </summary>
		private void CounterCopyMenuItem_Click(object sender, System.EventArgs e)
		{
		    // With no list selection the menu does nothing. With a selection but no current sound,
		    // it only warns.
		    if (FileListView.SelectedItems.Count > 0){
		        PlayVoiceSound curSound = getCurrentSound();
		        if (curSound == null){
		            MessageBox.Show("音声ファイルを選択して下さい。",
		                            "警告メッセージ",
		                            MessageBoxButtons.OK,
		                            MessageBoxIcon.Warning);
		        }else{
		            // The slider position is converted to a time string using the current sound's
		            // sample rate and total time, with 3600000 as the slider scale.
		            string szTime = VoiceSoundUtil.ConvZoomPosToCurrentTime((long) axVSTimeSliderEx1.Pos, 3600000, curSound.SamplesPerSec, curSound.TotalTime);
		            try{
		                // Clipboard.SetText can throw, for example when another process holds the
		                // clipboard. The catch logs the message and shows an error instead of
		                // letting the exception escape the click.
		                Clipboard.SetText(szTime);
		                
		                // ペースト用メニュー更新のため
		                setScribeViewContextMenuStatus();
		                
		            } catch (Exception ex) {
		                System.Diagnostics.Debug.WriteLine(ex.Message);
		                MessageBox.Show("カウンターコピーに失敗しました。",
		                                "エラーメッセージ",
		                                MessageBoxButtons.OK,
		                                MessageBoxIcon.Error);
		            }
		        }
		    }
		}
		#endregion
		#region ヘルプメニュー
		/// <summary>
		/// 取扱説明書メニュー押下時の処理
		/// </summary>
		private void ManualMenuItem_Click(object sender, System.EventArgs e)
		{
		    // The manual is looked up as a PDF in the executable's own directory. A result of 0
		    // means it was opened, and no dialog is shown.
		    int result = CommonSource.Manual.Open
		        (System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "Voice Writing.pdf"));
		    if (result != 0) {
		        MessageBoxInfo info = new MessageBoxInfo();
		        info.Caption = "pdfファイルの閲覧";
		        info.Button  = MessageBoxButtons.OK;
		        info.Icon    = MessageBoxIcon.Error;
		        // Each nonzero code listed below chooses its own message before the shared dialog
		        // is shown.
		        switch (result) {
		        case -11://ERROR_NO_ASSOCIATION
		            info.Text = "取扱説明書を閲覧するには、pdfファイルを開くことのできるソフトウェアが必要です。";
		            break;
		        case -10://ERROR_DLLNOTFOUND
		            info.Text = "取扱説明書が見つかりませんでした。";
		            break;
		        case -1://ERROR_FAILED
		            info.Text = "取扱説明書を開くことができませんでした。";
		            break;
		        }
		        showMessageDialog(info);
		    }
		                            
		}

		/// <summary>
		/// ボイスピリッツホームページ動作
		/// </summary>
		private void VoiceSpiritsHPMenuItem_Click(object sender, EventArgs e)
		{
		    System.Diagnostics.Process.Start("IExplore.exe", "http://voicespirits.example/");
		}

		/// <summary>
		/// バージョン情報メニュー押下時の処理
		/// </summary>
		private void VersionInfoMenuItem_Click(System.Object sender, System.EventArgs e)
		{
		    // バージョン情報を表示
		    FrmVersion dlg = new FrmVersion();
		    // バージョン情報ダイアログでフォントを設定する
		    dlg.SetFontName(m_FontName);
		    dlg.ShowDialog();
		}
		#endregion
		#endregion
		#region ファイルツリービューのイベントハンドラ
		/// <summary>
		/// ツリー展開時の処理
		/// </summary>
		private void FolderTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
		    // ExpandExplorerTreeNode fills the node's children just before it opens. Painting is
		    // held and the wait cursor shown while they load.
		    Cursor.Current = Cursors.WaitCursor;
		    FolderTreeView.BeginUpdate();
		    // ツリー表示に必要なデータを取得
		    ExpandExplorerTreeNode(e.Node);
		    FolderTreeView.EndUpdate();
		    Cursor.Current = Cursors.Default;
		}
		
		#region マウスクリック
		/// <summary>
		/// マウスがクリックされたときの処理。
		/// </summary>
		private void FolderTreeView_MouseDown(object sender, MouseEventArgs e){
		    TreeNode pSelectedNode = null;
		    // 一覧の名前の変更がこのクリックで終わると、Mono はその終了処理（DoEvents）で先にボタンを離す処理をし、
		    // ツリーがマウスを取ったままになる。ボタンがもう離れていればマウスを放す
		    if (MouseButtons.None == Control.MouseButtons) {
		        FolderTreeView.Capture = false;
		    }
		    
		    // 音源は停止状態にしておく（波形編集などで再生中だと処理に支障が出る）
		    var player = _player;
		    // Any playing or paused sound is reset on every tree click, before the selection
		    // changes.
		    if(VoicePlayer.PlayStatus.Idle != player.Status){
		        m_bPlay = false;
		        player.Reset();
		    }
		    
		    // With no selected node, only the counter is cleared. The clicked node is not selected
		    // in this branch.
		    if (null == FolderTreeView.SelectedNode) {
		        
		        // 選択中のなにかがない場合はカウンター表示も動かさない
		        string noInfo = "00:00:00";
		        setCounterInfo(string.Empty, noInfo, noInfo, 0);
		        setItemIndexSlider(string.Empty);
		        
		    }else{
		        // 選択中のものがある場合は、情報を表示してコンテキストメニューを更新		        
		        // ツリーで選択されているフォルダを更新
		        setStatusToUpperPanel();
		        // The panel and context menu are refreshed for the node that was selected before
		        // this click. The clicked node is applied only below.
		        RefreshTreeContexstMenu();
		        
		        // 選択アイテムを取得
		        try{
		            // GetNodeAt returns null over empty space. In that case the current selection
		            // is copied into m_selectedNode and m_selectedNodeText for drag handling.
		            pSelectedNode = this.FolderTreeView.GetNodeAt(e.X, e.Y);
		            if (null != pSelectedNode) {
		                FolderTreeView.SelectedNode = pSelectedNode;
		            }else{
		                // ドラッグ対応
		                m_selectedNode     = FolderTreeView.SelectedNode;
		                m_selectedNodeText = FolderTreeView.SelectedNode.Text;
		            }                
		        }catch(System.Exception){
		            // マウスクリック位置にノードが無い
		            FolderTreeView.SelectedNode = m_selectedNode;
		            // On an exception the previous node is restored and m_IsMouseDown is left as
		            // it was.
		            return;
		        }
		        
		        // 右クリック対応
		        if (e.Button == MouseButtons.Right) {
		            // マウスが押されたときのフラグを立てる
		            m_IsMouseDown = true;
		        } else {
		            // 左クリックの場合はフラグを落としておく
		            m_IsMouseDown = false;
		        }
		    }
		    
		}
		
		/// <summary>
		/// 正常なマウス右クリック判定
		/// マウスボタンを離した場合、かつ選択中のものがある場合にコンテキストメニューを表示
		/// クリックを含んだ右ドラッグ対策
		/// </summary>
		private void FolderTreeView_MouseUp(object sender, MouseEventArgs e){
		    // The tree menu is shown only on the release that follows a right-button press
		    // recorded in MouseDown. The flag is then cleared, so a later left release shows
		    // nothing.
		    if (m_IsMouseDown) {
		        if (null != FolderTreeView.SelectedNode) {
		            FolderTreeContextMenuStrip.Show(FolderTreeView, e.X, e.Y);
		        }
		        m_IsMouseDown = false;
		    }
		}
		#endregion
		
		#region 切り取り/コピー/貼り付けイベント
		/// <summary>
		/// 切り取りサブメニュー選択時の処理
		/// </summary>
		private void FolderCutToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
            // 選択されているフォルダがあるとき
            if (null != FolderTreeView.SelectedNode) {
                // A cut is a MOVE-mode CopyFolders with one source, the selected folder's path.
                // Nothing moves until a paste runs the operation.
                CopyFolders copyFolders = new CopyFolders(this.Handle, CopyFiles.CopyMode.MOVE);
                copyFolders.Sources = new List<string>();
                copyFolders.Sources.Add(getFilePath(FolderTreeView.SelectedNode));
                m_interClipboard.PushOperation(copyFolders);
                
                // クリップボードに格納後、ツリー、リストの表示更新＋ツリーのコンテキストを更新
                FolderTreeView.Invalidate();
                // Invalidating lets FolderTreeView_DrawNode paint the cut source gray while the
                // cut is pending.
                FileListView.Invalidate();
                RefreshTreeContexstMenu();
            }
		}
		
		/// <summary>
		/// コピーサブメニュー選択時の処理
		/// </summary>
		private void FolderCopyToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
			// 選択されているフォルダがあるとき
		    if (null != FolderTreeView.SelectedNode) {
		        // A COPY-mode operation is never grayed by DrawNode, which highlights only MOVE
		        // sources.
		        CopyFolders copyFolders = new CopyFolders(this.Handle, CopyFiles.CopyMode.COPY);
		        copyFolders.Sources = new List<string>();
		        copyFolders.Sources.Add(getFilePath(FolderTreeView.SelectedNode));
		        m_interClipboard.PushOperation(copyFolders);
		        
		        // クリップボードに格納後、ツリー、リストの表示更新＋ツリーのコンテキストを更新
		        FolderTreeView.Invalidate();
		        FileListView.Invalidate();
		        RefreshTreeContexstMenu();
		    }
		}
		
		/// <summary>
		/// 貼り付けサブメニュー選択時の処理
		/// </summary>
		private void FolderPasteToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
		    // Nothing is pasted when no cut or copy is pending.
		    if ( m_interClipboard.Operation != null &&
		        ((m_interClipboard.Operation.GetType() == typeof(CopyFiles))   ||
		         (m_interClipboard.Operation.GetType() == typeof(CopyFolders))) ){
		        // The pending operation is popped and cast to CopyFiles to reach Mode, Sources and
		        // Destinations. In COPY mode a clone is pushed back, so the same copy stays
		        // pending for another paste. A MOVE is used up by this paste.
		        IOperation operation = m_interClipboard.PopOperation();
		        CopyFiles copyFile = operation as CopyFiles;
		        if(copyFile.Mode == CopyFiles.CopyMode.COPY)
		            m_interClipboard.PushOperation(operation.Clone()); // アンドゥ用（解凍はファイルそのものは移動するわけではないので・・）
		                
		        
		        // 転送先パス名
		        string destinationFolderPath = getFilePath(FolderTreeView.SelectedNode);
		        // 転送先パス名を作成
		        copyFile.Destinations.Clear();
		        // Destinations are cleared and rebuilt on every paste, one per source: the
		        // source's last path segment under the target folder. For example, source
		        // "C:\rec\day1" pasted into "D:\work" gives "D:\work\day1".
		        for(int i = 0; i < copyFile.Sources.Count; ++i){
		            string sourceExt = System.IO.Path.GetFileName(copyFile.Sources[i]); 
		            string destPath  = System.IO.Path.Combine(destinationFolderPath, sourceExt);
		            copyFile.Destinations.Add(destPath);
		        }
		        
		        // Only a successful Do is recorded for undo and triggers the tree and list
		        // refresh. On failure, only the context menu is refreshed.
		        if (operation.Do()){
		            setLastOperation(operation);
		            
		            // ツリー更新
		            try{
		                // Both trees are rebuilt with painting held. EndUpdate sits in the finally
		                // block so painting always resumes.
		                FolderTreeView.BeginUpdate();
		                FileHenkanTreeView.BeginUpdate();
		                RefreshExplorerTree(FolderTreeView);
		                RefreshExplorerTree(FileHenkanTreeView);
		            }finally{
		                FolderTreeView.EndUpdate();
		                FileHenkanTreeView.EndUpdate();
		            }
		            
		            // リスト更新
		            SetFileList(getFilePath(FolderTreeView.SelectedNode));
		        }
		        
		        // ファイルツリーのコンテキストを更新
		        RefreshTreeContexstMenu();
		        
		    }
		}
		#endregion
		
		#region 削除
		/// <summary>
		/// フォルダ削除サブメニュー選択時の処理
		/// </summary>
		private void FolderDeleteToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
		    // リムーブファイルコマンド
		    RemoveFiles removeFiles;
		    List<string> strFileNames;
		    IntPtr IppHWND;
		    
		    // 削除するフォルダの取得
		    strFileNames = new List<string>();
		    // The folder deleted is m_StrFullPath, which FolderTreeView_AfterSelect and a
		    // successful rename set from the selected folder. It is wrapped in a one-element list.
		    strFileNames.Add(m_StrFullPath);
		    IppHWND      = this.Handle;
		    // オペレーション実行
		    removeFiles = new RemoveFiles(strFileNames, IppHWND);
		    // Undo is recorded and the node removed only when RemoveFiles.Do succeeds. A failure
		    // leaves the tree unchanged.
		    if (removeFiles.Do()){
		        // 元に戻すパラメータを取得する
		        this.setLastOperation(removeFiles);
		        // ノードの編集
		        FolderTreeView.SelectedNode.Remove();
		    }
		}
		#endregion
		
		#region リネーム
		/// <summary>
		/// m_createFolder is set to false so AfterLabelEdit records a RenameFile undo. Editing
		/// starts only if the node is not already being edited. LabelEdit is switched on here and
		/// switched off again in AfterLabelEdit.
		/// </summary>
		private void FolderRenameToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
		    // リネーム用フラグをリネームだと表明する
		    m_createFolder = false;
		    // 選択中ノードのフォルダ名を変更する
		    if (!FolderTreeView.SelectedNode.IsEditing) {
		        FolderTreeView.LabelEdit = true;                    // ラベル編集を許可
				FolderTreeView.SelectedNode.BeginEdit();	        // 編集開始
		    }
		}
		#endregion
		
        #region 作成
		private void FolderCleateToolStripMenuItem_Click(System.Object sender, System.EventArgs e){
		    // 新規フォルダ作成Undoのための作成フォルダ変数宣言
		    System.IO.DirectoryInfo createdDirectory = null;
		    
		    // 作成する新しいフォルダ名を取得する
		    string strNewFolderFullPath = null;
		    createdDirectory = null;
		    // GetNewFolderName fills strNewFolderFullPath by ref, based on the current folder
		    // path. A false return means no usable name was produced.
		    if(false == GetNewFolderName(m_StrFullPath, ref strNewFolderFullPath)){
		        MessageBox.Show("新しいフォルダは作成できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }else{
		        // フォルダ作成
		        try{
		            // A CreateDirectory exception is written to the console and leaves
		            // createdDirectory null. The null check below then shows the same error as a
		            // failed name.
		            createdDirectory = System.IO.Directory.CreateDirectory(strNewFolderFullPath);
		        }catch(Exception e1){
		            System.Console.WriteLine(e1.Message);
		        }
		        
		        if(null == createdDirectory){
		            MessageBox.Show("新しいフォルダは作成できません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
		        }else{
		            // 新規フォルダのノード
		            m_createFolder = true;	// Undo用
		            // m_createFolder is set before editing begins, so AfterLabelEdit records a
		            // CreateFolder undo whether the name is kept, changed or the edit cancelled.
		            TreeNode wkNode = appendDirectoryNode(FolderTreeView.SelectedNode.Nodes, createdDirectory);
		            
		            // 作成に成功した場合はカレントを新フォルダにしてから名前を変更する
		            if(!FolderTreeView.SelectedNode.IsExpanded) {	// 作成フォルダが表示されてない場合
		                // Expanding raises FolderTreeView_BeforeExpand, which loads the children
		                // through ExpandExplorerTreeNode. The loop then picks the child whose
		                // DirectoryInfo tag has the created folder's full path, in place of the
		                // node appendDirectoryNode returned.
		                FolderTreeView.SelectedNode.Expand();   // 新規フォルダが表示されるようにノードを展開しておく
		                
		                // 作成したフォルダが表示されるカレントノードまで選択するように
			            foreach(TreeNode child in FolderTreeView.SelectedNode.Nodes) {
			                if((child.Tag as System.IO.DirectoryInfo).FullName == createdDirectory.FullName){
			                    wkNode = child;
			                }
			            }
		            }
		            
		            // フォルダ選択変更し編集モードに
		            if(wkNode != null){
		                // Selecting the new node raises AfterSelect, which sets m_StrFullPath to
		                // the new folder's path. That is the path AfterLabelEdit later renames
		                // from.
		                FolderTreeView.SelectedNode = wkNode;
		                if (!FolderTreeView.SelectedNode.IsEditing) {
		                    FolderTreeView.LabelEdit = true;                    // ラベル編集を許可
		                    FolderTreeView.SelectedNode.BeginEdit();	        // 編集開始
		                } 
		            }
		        }
		    }
		}
		#endregion
		#region フォルダ名の編集
		/// <summary>
		/// フォルダ名を編集完了した直後に発生するイベント
		/// e.Label == null は、編集をキャンセルした場合
		/// e.Label を場合によっては取り消しできる
		/// </summary>
		private void FolderTreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
		    // BeforeLabelEdit blanked the node's text, so a cancelled edit restores it from
		    // m_selectedNodeText. For a new folder, the default name is kept and its CreateFolder
		    // undo is recorded here.
		    if (e.Label == null)
		    {
		        // 編集をキャンセルした場合は元の名前に戻す
		        FolderDeleteToolStripMenuItem.Enabled = true;
		        FiledDelMenuItem.Enabled              = true;
		        FolderTreeView.LabelEdit = false;
		        FolderTreeView.SelectedNode.Text = m_selectedNodeText;
		        
		        // フォルダ新規作成中なら、元に戻す操作を登録する
		        if(m_createFolder){
		            // getFilePath(e.Node) gives the new folder's path under its default name.
		            CreateFolder createFolder = new CreateFolder(getFilePath(e.Node));
		            setLastOperation(createFolder);
		            m_createFolder = false;
		        }
		    }
		    else if (e.Label.Length == 0)	// 編集画面を入力後なし
		    {
		        // 空の名前は受け付けず、編集を継続する
		        e.CancelEdit = true;
		        // An empty name reopens the editor. LabelEdit stays on and both delete menus stay
		        // disabled until an edit is accepted or cancelled.
		        e.Node.BeginEdit();
		    }
		    else
		    {
		        // These nine characters match those listed in the warning below. Any one of them
		        // rejects the name and keeps the editor open.
		        char[] badChar = new char[] {'\\','/',':','*','?','"','<','>','|'};
		        if (e.Label.IndexOfAny(badChar) >= 0)
		        {
		            System.Windows.Forms.MessageBox.Show("フォルダ名には次の文字は使えません。\r\n \\ / : * ? \" < > |", 
		                                                 "警告",
		                                                 System.Windows.Forms.MessageBoxButtons.OK,
		                                                 System.Windows.Forms.MessageBoxIcon.Warning);
		            e.CancelEdit = true;
		            e.Node.BeginEdit();                         // 編集状態を継続
		        }
		        else
		        {
		            e.Node.EndEdit(false);                      // 編集状態を終了
		            
		            // 変更後のパス名を取得
		            string strDestNodeFullPath = m_StrFullPath;
		            // The new path replaces the last segment of m_StrFullPath with the label. For
		            // example, "C:\rec\New" has its last separator at index 6, Remove leaves
		            // "C:\rec", and the label "Interview" gives "C:\rec\Interview".
		            int    nPosition           = strDestNodeFullPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
		            strDestNodeFullPath       = strDestNodeFullPath.Remove(nPosition);
		            strDestNodeFullPath       = strDestNodeFullPath + System.IO.Path.DirectorySeparatorChar + e.Label;
		            
		            // 名前の変更 - Undo対応(createFolderがtrueならフォルダ新規作成のサブコマンド)
		            RenameFile renameFile = new RenameFile(m_StrFullPath, strDestNodeFullPath);
		            // For a new folder, the CreateFolder undo is recorded on the final path and
		            // m_createFolder is cleared. For a plain rename, the RenameFile itself becomes
		            // the undo.
		            if(renameFile.Do()){
		                if(m_createFolder){
		                    CreateFolder createFolder = new CreateFolder(strDestNodeFullPath);
		                    setLastOperation(createFolder);
		                    m_createFolder = false;
		                }else{		                	
		                    setLastOperation(renameFile);
		                }
		                
		                // 変更した名前と新しいパス名を保持する
		                m_selectedNodeText = e.Label;
		                m_StrFullPath      = strDestNodeFullPath;
		                FolderTreeView.SelectedNode.Tag = new System.IO.DirectoryInfo(strDestNodeFullPath);
		                
		                SetFileList(m_StrFullPath);
		                
		                FolderDeleteToolStripMenuItem.Enabled = true;
		                FiledDelMenuItem.Enabled              = true;
		                FolderTreeView.LabelEdit = false;
		            }else{
		                // When the rename on disk fails, the edit stays open so another name can
		                // be typed.
		                e.CancelEdit = true;
		                e.Node.BeginEdit();                         // 編集状態を継続
		            }
		        }
		    }
		}
		#endregion
		
		#region ドロー
		/// <summary>
		/// フォルダノードの描画
		/// </summary>
		private void FolderTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{		
		    // Text is drawn left-aligned, vertically centred and on one line. The StringFormat is
		    // disposed by the using block.
		    using(var sf = new StringFormat())
		    {
		        sf.Alignment     = StringAlignment.Near;
		        sf.LineAlignment = StringAlignment.Center;
		        sf.FormatFlags   = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
		        
		        CopyFolders   pCopyFolders     = null;
		        IOperation    pCurOperation    = m_interClipboard.Operation;
		        bool          isShowSelectNode = false;
		        
		        // Only a pending operation whose exact type is CopyFolders can mark a node.
		        if (null != pCurOperation) {
		            if (pCurOperation.GetType() == typeof(CopyFolders)) {
		                pCopyFolders = pCurOperation as CopyFolders;
		            }
		        }
		        
		        //切り取り用
		        if (null != pCopyFolders              &&
		            CopyFiles.CopyMode.MOVE == pCopyFolders.Mode &&
		            0 == pCopyFolders.Sources[0].CompareTo(getFilePath(e.Node)))
		        {
		            //選択時のフォルダ範囲
		            Rectangle r = Rectangle.Inflate(e.Bounds, 3, 0);
		            // A pending folder cut paints its source node gray by comparing Sources[0]
		            // with the node's path. This check runs before the selection check, so a cut
		            // node that is also selected stays gray. The fill extends 3 pixels past each
		            // side.
		            Color color = Color.Gray;
		            e.Graphics.FillRectangle(new SolidBrush(color), r);
		            
		            isShowSelectNode = true;
		        }
		        //選択時
		        else if (e.Node.TreeView.SelectedNode == e.Node)
		        {
		            //選択時のフォルダ範囲
		            Rectangle r = Rectangle.Inflate(e.Bounds, 3, 0);
		            // The selected node gets a fixed green fill, widened the same way as the cut
		            // highlight.
		            Color color = Color.FromArgb(114, 179, 30);
		            e.Graphics.FillRectangle(new SolidBrush(color), r);
		            
		            isShowSelectNode = true;
		        }
		        else
		        {
		            // Other nodes get no fill. Because DrawDefault is false, this handler draws
		            // their text as well.
		            e.DrawDefault = false;
		        }
		        
		        using(var f     = new Font("MS UI Gothic", 9))
		        using(var brush = new SolidBrush(Color.Black))
		        {
		            // Text is white on the gray or green fills and black otherwise. It is always
		            // drawn in a fixed 9-point "MS UI Gothic" rather than the tree's font.
		            if(isShowSelectNode)
		            {
		                var color    = Color.White;
		            	brush.Color = color;
		            }
		            
		            //テキスト描画
			        var byNodeBounds = e.Bounds;
			        // Nodes whose bounds have zero width or height get no text drawn.
			        if(0 != byNodeBounds.Height && 0 != byNodeBounds.Width)
			        {
			            RectangleF InflateRect = Rectangle.Inflate(e.Bounds, 3, 0);
			            e.Graphics.DrawString(e.Node.Text, f, brush, InflateRect, sf);
			        }
		        }
	        }
		}

		#endregion
		
		#region 選択を変更
		/// <summary>
		/// 選択項目が変更された場合に発生
		/// ノードを選択した場合、ノードの位置を記録し ListView にノードの内容（ファイル）を表示する
		/// </summary>
		private void FolderTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
		    Exception exc       = null;
		    System.Diagnostics.Debug.Print("FolderTreeView_AfterSelect");
		    
		    // ドラッグ・ドロップ処理中は無視
		    if (m_IsDraging == true) {
		        // While m_IsDraging is set by FolderTreeView_DragEnter, selection changes are
		        // ignored, so moving a drag over folders does not reload the list.
		        return;
		    }
		    
		    // 変更時
		    if (FolderTreeView.SelectedNode != m_selectedNode)
		    {
		        // Only a node that differs from m_selectedNode is handled. Reselecting the same
		        // node, as UpdateMenuItem_Click does, changes nothing here.
		        try
		        {
		            // このフォルダがクリックされた時にはフォルダ名を入れておく
		            m_StrFullPath      = getFilePath(e.Node);
		            // ノードの位置も記録しておく
		            m_selectedNode     = e.Node;
		            // If getFilePath throws, nothing is assigned and the handler returns before
		            // clearing the counter.
		            m_selectedNodeText = e.Node.Text;
		        }
		        catch(System.Exception)
		        {
		            // 例外の発生による処理停止を回避する
		            return;
		        }
		        
		        // カウンター情報をクリアする
		        string noInfo = "00:00:00";
		        setCounterInfo(string.Empty, noInfo, noInfo, 0);
		        setItemIndexSlider(string.Empty);
		        
		        // 状態を更新する
		        if (m_StrFullPath.Length <= 3) {
		            // A path of three characters or fewer, such as the drive root "C:\", raises
		            // ChangeDirectory. Longer paths such as "C:\rec" raise FolderSelected.
		            onChangeStatus(enumSystemStateID.ChangeDirectory);
		        } else {
		            onChangeStatus(enumSystemStateID.FolderSelected);
		        }
		        
		        if (!m_IsDraging)
		        {
		            try
		            {
		                // 選択ノードのファイルをリスト表示させる
		                this.Cursor = Cursors.WaitCursor;
		                if (m_StrFullPath != string.Empty)
		                {
		                    // The running size and time totals are zeroed just before SetFileList
		                    // loads the folder's files.
		                    m_TotalSize = 0;
		                    m_TotalTime = 0;
		                    SetFileList(m_StrFullPath);
		                }
		            }
		            catch (Exception excLoacl)
		            {
		                // A failure while loading the list is written to debug output and not
		                // rethrown. The tree context menu is still refreshed below.
		                exc = excLoacl;
		                System.Diagnostics.Debug.WriteLine("!!!Error FolderTreeView_AfterSelect e->Message=" + exc.Message);
		            }
		            finally
		            {
		                this.Cursor = Cursors.Default;
		            }
		            
		            // ツリーのコンテキストメニューを更新する
		            RefreshTreeContexstMenu();
		        }
		    }
		}
		#endregion
		
		#region ラベル編集前
		/// <summary>
		/// フォルダ名が編集開始される直前に発生するイベント
		/// 編集開始時に、ノードのテキストを空にし削除メニューを無効にしておく
		/// </summary>
		private void FolderTreeView_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e){
		    // The blanked text is put back by AfterLabelEdit: on cancel from m_selectedNodeText,
		    // or on success with the new label. Both delete menus stay disabled until the edit
		    // ends, so the folder cannot be deleted mid-rename.
		    FolderTreeView.SelectedNode.Text      = string.Empty;
		    FolderDeleteToolStripMenuItem.Enabled = false;
		    FiledDelMenuItem.Enabled              = false;
		}
		#endregion
		
		#region ドロップ動作
		/// <summary>
		/// ドラッグがフォルダツリーに入ったときの処理
		/// </summary>
		private void FolderTreeView_DragEnter(object sender, DragEventArgs e)
		{
		    // リストビュー上でドラッグされているかどうか、調べる
		    if (e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
		    {
		        // Only ListView selections dragged into the tree set m_IsDraging and show the copy
		        // cursor. Any other data leaves the drag effect unchanged.
		        m_IsDraging = true;
		        // コピーマークにする
		        e.Effect = System.Windows.Forms.DragDropEffects.Copy;
		    }
		}
		#endregion
		#endregion
	}
}
