/*
 * Loads the main window's button faces, caption labels, panel backdrops and status icons from the
 * application's image resources and attaches each one to its control. Every picture is fetched by
 * name through the one object returned by AppResources.GetInstance, held in a local for the whole
 * method. Plain image buttons get four pictures through their Disable, Focus, Normal and Push
 * properties. Two-state buttons get an Off list and an On list of four pictures each and are then
 * refreshed with ImageChange. The five speaker buttons get three lists of eleven pictures each and
 * only then a starting Value.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using CommonSource;

namespace VoiceWriting
{
	/// <summary>
	/// メイン画面
	/// </summary>
	public partial class MainWindow : System.Windows.Forms.Form
	{
        #region メソッド
        /// <summary>
        /// 画像セット処理
        /// </summary>
        private void setResources()
        {

            // 画像・文字セット
            //録音ボタン
            AppResources wkApp = AppResources.GetInstance();
            // Most four-state buttons in this method follow the suffix mapping seen here: the _g
            // picture goes to Disable, _r to Focus, the bare name to Normal and _d to Push. A
            // button added later that keeps this mapping will match the look of its neighbours in
            // every state. Where a button departs from the pattern, its own comment below notes
            // how.
            this.RecImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_rokuon_g");
            this.RecImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_rokuon_r");
            this.RecImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_rokuon");
            this.RecImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_rokuon_d");
            // A label takes a single picture as BackgroundImage, so unlike the buttons around it
            // there is nothing to switch between states. The text_ prefix is the naming used
            // throughout this method for caption pictures that sit beside a button.
            this.Reclabel.BackgroundImage = wkApp.GetResouceImage("text_rokuon");
            //バックボタン
            this.BackImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_back_g");
            // The focus and normal pictures here use the names btn_back_r1 and btn_back1. The
            // wave-edit return button further down loads btn_back_r and btn_back instead. Changing
            // either pair of resources therefore affects only one of the two buttons.
            this.BackImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_back_r1");
            this.BackImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_back1");
            this.BackImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_back_d");
            //再生ボタン
            this.PlayImageButton.ImgListOff.Add(wkApp.GetResouceImage("btn_play" ));
            this.PlayImageButton.ImgListOff.Add(wkApp.GetResouceImage("btn_play_d" ));
            this.PlayImageButton.ImgListOff.Add(wkApp.GetResouceImage("btn_play_r" ));
            this.PlayImageButton.ImgListOff.Add(wkApp.GetResouceImage("btn_play_g" )); 
            // The On list mirrors the Off list entry for entry, with pause pictures in place of
            // play pictures and the same suffix order.
            this.PlayImageButton.ImgListOn .Add(wkApp.GetResouceImage("btn_pause"   ));
            this.PlayImageButton.ImgListOn .Add(wkApp.GetResouceImage("btn_pause_d" ));
            this.PlayImageButton.ImgListOn .Add(wkApp.GetResouceImage("btn_pause_r" ));
            this.PlayImageButton.ImgListOn .Add(wkApp.GetResouceImage("btn_pause_g"));
            // ImageChange runs only after all eight Add calls for this button have finished. Every
            // two-state button in this method keeps the same order: fill both lists first, then
            // call ImageChange.
            this.PlayImageButton.ImageChange();
            //次へボタン
            this.NextImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_next_g");
            // The next button uses the standard mapping: _g for Disable, _r for Focus, the bare
            // name for Normal and _d for Push.
            this.NextImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_next_r");
            this.NextImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_next");
            this.NextImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_next_d");
            //音量
            this.Volumelabel.BackgroundImage = wkApp.GetResouceImage("text_onryo");
            // The noise-removal toggle loads the shared btn_toggle pictures. The tone toggle
            // further down loads the very same names. Replacing one of those resource images
            // therefore changes the look of both toggles at once.
            this.NoiseRemimageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle" ));
            this.NoiseRemimageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_d"));
            this.NoiseRemimageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_r"));
            this.NoiseRemimageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_g"));
            // All four On slots receive the same btn_toggle_a picture. Once switched on, the
            // toggle shows the same face whichever slot is chosen. Only the Off list carries
            // separate bare, _d, _r and _g pictures.
            this.NoiseRemimageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a" ));
            this.NoiseRemimageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            this.NoiseRemimageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            this.NoiseRemimageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            // The noise toggle is refreshed once its eight pictures are in place, following the
            // same Add-then-ImageChange order as the play button.
            this.NoiseRemimageButton.ImageChange();
            // This is the caption picture for the noise-removal toggle. It is set right after the
            // toggle itself, while the volume caption was set just before the toggle.
            this.DeleteNoiselabel.BackgroundImage = wkApp.GetResouceImage("text_noisejokyo");
            //再生速度
            this.RepSpeedlabel.BackgroundImage = wkApp.GetResouceImage("text_saiseisokudo");
            // The tone toggle is an exact copy of the noise toggle setup. It has four distinct Off
            // pictures and one picture repeated in all four On slots, and both lists come from the
            // same resource names.
            this.TornImageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle" ));
            this.TornImageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_d"));
            this.TornImageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_r"));
            this.TornImageButton.ImgListOff .Add(wkApp.GetResouceImage("btn_toggle_g"));
            this.TornImageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a" ));
            this.TornImageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            this.TornImageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            this.TornImageButton.ImgListOn  .Add(wkApp.GetResouceImage("btn_toggle_a"));
            // The tone toggle gets the same refresh after its lists are filled. Its caption label
            // comes next, using the text_tone picture.
            this.TornImageButton.ImageChange();
			this.Tornlabel.BackgroundImage = wkApp.GetResouceImage("text_tone");
			//file領域
			this.FileAreaUppictureBox.BackgroundImage = wkApp.GetResouceImage("FileAreaUp");
			this.FileAreaDownpictureBox.BackgroundImage = wkApp.GetResouceImage("FileAreaDown");
			//選択領域
			this.SelectAreapanel.BackgroundImage = wkApp.GetResouceImage("base_middle01_above");
			//取って置くボタン
			this.TotteimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("totte");
			// Every state slot of this button, including the Disable slot set just above, receives
			// the one picture named totte. The button keeps the same look whether it is normal,
			// focused, pushed or disabled.
			this.TotteimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("totte");
			this.TotteimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("totte");
			this.TotteimageButton.ImageBackGround_Push = wkApp.GetResouceImage("totte");
			//拡大ボタン
			this.ExpansimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_bigger_g");
			// The enlarge button follows the standard four-suffix mapping with the btn_bigger
			// names.
			this.ExpansimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_bigger_r");
			this.ExpansimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_bigger");
			this.ExpansimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_bigger_d");
			//縮小
			this.ReductionimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_smaller_g");
			// The shrink button mirrors the enlarge button with the btn_smaller names, using the
			// same suffix per state.
			this.ReductionimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_smaller_r");
			this.ReductionimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_smaller");
			this.ReductionimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_smaller_d");
			//全て
			this.AllSelectimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_all_g");
			// The select-all button uses btn_all with the usual _g, _r, bare and _d mapping.
			this.AllSelectimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_all_r");
			this.AllSelectimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_all");
			this.AllSelectimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_all_d");
			//←　書き起こし　波系
			this.Tabbasepanel.BackgroundImage = wkApp.GetResouceImage("kakiokoshiA_1");
			// The three tab-like buttons that follow are two-state controls laid over the
			// Tabbasepanel backdrop set just before. In each one, the first three Off slots repeat
			// a single D picture and only the fourth slot uses the _g variant. All four On slots
			// repeat one _n_1 picture. This button uses the kakiokoshiD and kakikomi_n_1 names.
			this.KakiokosiimageButton.ImgListOff .Add(wkApp.GetResouceImage("kakiokoshiD"  ));
			this.KakiokosiimageButton.ImgListOff .Add(wkApp.GetResouceImage("kakiokoshiD"  ));
			this.KakiokosiimageButton.ImgListOff .Add(wkApp.GetResouceImage("kakiokoshiD"  ));
			// The fourth Off slot is the only slot of this button that differs from the others. It
			// holds the _g picture, matching the position the _g picture takes in the play
			// button's lists.
			this.KakiokosiimageButton.ImgListOff .Add(wkApp.GetResouceImage("kakiokoshiD_g"));
			// The four On entries are identical, so the switched-on face of this tab never varies
			// between slots.
			this.KakiokosiimageButton.ImgListOn  .Add(wkApp.GetResouceImage("kakikomi_n_1" ));
			this.KakiokosiimageButton.ImgListOn  .Add(wkApp.GetResouceImage("kakikomi_n_1" ));
			this.KakiokosiimageButton.ImgListOn  .Add(wkApp.GetResouceImage("kakikomi_n_1" ));
			this.KakiokosiimageButton.ImgListOn  .Add(wkApp.GetResouceImage("kakikomi_n_1"));
			// The tab is refreshed only after both four-entry lists are complete.
			this.KakiokosiimageButton.ImageChange();
			// The wave tab repeats the same layout with the hakeiD pictures for Off and wave_n_1
			// for On. Only its fourth Off entry, hakeiD_g, differs.
			this.WaveImageButton .ImgListOff .Add(wkApp.GetResouceImage("hakeiD" ));
			this.WaveImageButton .ImgListOff .Add(wkApp.GetResouceImage("hakeiD" ));
			this.WaveImageButton .ImgListOff .Add(wkApp.GetResouceImage("hakeiD" ));
			this.WaveImageButton .ImgListOff .Add(wkApp.GetResouceImage("hakeiD_g"));
			// The wave tab's On list repeats wave_n_1 in all four slots.
			this.WaveImageButton .ImgListOn  .Add(wkApp.GetResouceImage("wave_n_1" ));
			this.WaveImageButton .ImgListOn  .Add(wkApp.GetResouceImage("wave_n_1" ));
			this.WaveImageButton .ImgListOn  .Add(wkApp.GetResouceImage("wave_n_1" ));
			this.WaveImageButton .ImgListOn  .Add(wkApp.GetResouceImage("wave_n_1"));
			// The wave tab is refreshed after its lists are filled, in the same order as the other
			// toggles.
			this.WaveImageButton.ImageChange();
			// The file-conversion tab follows the same pattern again, with fileD as the repeated
			// Off picture and fileD_g in the fourth Off slot.
			this.FileHenkanImageButton.ImgListOff .Add(wkApp.GetResouceImage("fileD" ));
			this.FileHenkanImageButton.ImgListOff .Add(wkApp.GetResouceImage("fileD" ));
			this.FileHenkanImageButton.ImgListOff .Add(wkApp.GetResouceImage("fileD" ));
			this.FileHenkanImageButton.ImgListOff .Add(wkApp.GetResouceImage("fileD_g"));
			// The file-conversion tab's On list holds changfile_n_1 four times.
			this.FileHenkanImageButton.ImgListOn  .Add(wkApp.GetResouceImage("changfile_n_1" ));
			this.FileHenkanImageButton.ImgListOn  .Add(wkApp.GetResouceImage("changfile_n_1" ));
			this.FileHenkanImageButton.ImgListOn  .Add(wkApp.GetResouceImage("changfile_n_1" ));
			this.FileHenkanImageButton.ImgListOn  .Add(wkApp.GetResouceImage("changfile_n_1"));
			// This is the last of the three tabs to be refreshed. Each of the three gets its
			// ImageChange call right after its own lists rather than in one batch at the end.
			this.FileHenkanImageButton.ImageChange();
			//間仕切りボタン
			this.OpenPanelImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_closeopen");
			// The open-panel button reuses btn_closeopen for its Disable, Normal and Push slots,
			// and only Focus shows a different picture, the _r one. On screen it changes
			// appearance only when focused.
			this.OpenPanelImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_closeopen_r");
			this.OpenPanelImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_closeopen");
			this.OpenPanelImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_closeopen");
			// The close-panel button has the same shape as the open-panel button, using the
			// btn_closeopen_close names. Its Disable, Normal and Push slots share one picture, and
			// the _r variant is used for Focus.
			this.ClosePanelImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_closeopen_close");
			this.ClosePanelImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_closeopen_close_r");
			this.ClosePanelImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_closeopen_close");
			this.ClosePanelImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_closeopen_close");
			//間仕切りの枠
			this.Timepanel.BackgroundImage = wkApp.GetResouceImage("base_tab");
			//話者検索ボタン
			this.SerchSpeelerimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_searchsepeaker_g1");
			// The speaker-search button uses the _g1 picture for Disable, set just above. Its
			// other three slots follow the usual _r, bare and _d mapping.
			this.SerchSpeelerimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_searchsepeaker_r");
			this.SerchSpeelerimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_searchsepeaker");
			this.SerchSpeelerimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_searchsepeaker_d");
			//話者検索設定ボタン
			this.SerchSpeekerSetimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_serchspeakersetting_g1");
			// The speaker-search settings button also takes a _g1 picture for Disable. The rest
			// follows the standard mapping with the btn_serchspeakersetting names.
			this.SerchSpeekerSetimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_serchspeakersetting_r");
			this.SerchSpeekerSetimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_serchspeakersetting");
			this.SerchSpeekerSetimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_serchspeakersetting_d");
			//話者削除ボタン
			this.SerchSpeelerDelimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_serchspeakeroff_g");
			// The speaker-removal button uses the btn_serchspeakeroff set with the plain _g suffix
			// for Disable.
			this.SerchSpeelerDelimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_serchspeakeroff_r");
			this.SerchSpeelerDelimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_serchspeakeroff");
			this.SerchSpeelerDelimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_serchspeakeroff_d");
			//インデックス
			this.IndeximageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_addindex_g");
			// The add-index button uses the btn_addindex set with the standard mapping.
			this.IndeximageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_addindex_r");
			this.IndeximageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_addindex");
			this.IndeximageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_addindex_d");
			//インデックス削除ボタン
			this.IndexDelimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_deleteindex_g");
			// The delete-index button uses the btn_deleteindex set with the standard mapping.
			this.IndexDelimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_deleteindex_r");
			this.IndexDelimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_deleteindex");
			this.IndexDelimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_deleteindex_d");
			//スキップ
			this.IndeximageButtonSkip.ImageBackGround_Disable = wkApp.GetResouceImage("btn_skipindex_g");
			// The skip-index button uses the btn_skipindex set with the standard mapping.
			this.IndeximageButtonSkip.ImageBackGround_Focus = wkApp.GetResouceImage("btn_skipindex_r");
			this.IndeximageButtonSkip.ImageBackGround_Normal = wkApp.GetResouceImage("btn_skipindex");
			this.IndeximageButtonSkip.ImageBackGround_Push = wkApp.GetResouceImage("btn_skipindex_d");

			//ツール領域
			this.Toolpanel.BackgroundImage = wkApp.GetResouceImage("base_middle01_under");
			//新規作成ボタン
			this.NewCleateIimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_new_g");
			// The lower tool area's buttons load btnS_ pictures. This keeps them apart from the
			// btn_ pictures used by the wave-edit buttons further down, even where both sets have
			// an open, save, cut, copy and paste action. This button is the new-document one, with
			// the usual suffix per state.
			this.NewCleateIimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_new_r");
			this.NewCleateIimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_new");
			this.NewCleateIimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_new_d");
			//開くボタン
			this.OpenIimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_open_g");
			// The open button in the tool area uses btnS_open with the standard suffixes.
			this.OpenIimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_open_r");
			this.OpenIimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_open");
			this.OpenIimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_open_d");
			//保存ボタン
			this.SaveIimageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_save_g");
			// The save button in the tool area uses btnS_save with the standard suffixes.
			this.SaveIimageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_save_r");
			this.SaveIimageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_save");
			this.SaveIimageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_save_d");
			//切り取り
			this.CutImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_cut_g");
			// The cut button in the tool area uses btnS_cut. Its counterpart in the wave-edit area
			// loads btn_cut instead.
			this.CutImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_cut_r");
			this.CutImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_cut");
			this.CutImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_cut_d");
			//コピー
			this.CopyImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_copy_g");
			// The copy button in the tool area uses btnS_copy with the standard suffixes.
			this.CopyImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_copy_r");
			this.CopyImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_copy");
			this.CopyImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_copy_d");
			//貼り付け
			this.PasteImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_paste_g");
			// The paste button in the tool area uses btnS_paste with the standard suffixes.
			this.PasteImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_paste_r");
			this.PasteImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_paste");
			this.PasteImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_paste_d");
			//文字設定
			this.CharSetImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_charactersetting_g");
			// The character-settings button uses btnS_charactersetting with the standard suffixes.
			// Its caption picture is set much later, in the textW_ block near the end.
			this.CharSetImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_charactersetting_r");
			this.CharSetImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_charactersetting");
			this.CharSetImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_charactersetting_d");
			//キー設定
			this.KeySettingImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_keysetting_g");
			// The key-settings button uses btnS_keysetting with the standard suffixes.
			this.KeySettingImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_keysetting_r");
			this.KeySettingImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_keysetting");
			this.KeySettingImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_keysetting_d");
			//トグルキー設定
			this.TogreImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_toggle_g");
			// The toggle-key settings button uses btnS_toggle. These pictures are separate from
			// the btn_toggle pictures loaded by the two on/off toggles above.
			this.TogreImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_toggle_r");
			this.TogreImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_toggle");
			this.TogreImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_toggle_d");
			//録音時の音声設定
			this.VoiceImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btnS_soundsetting_g");
			// The recording sound-settings button uses btnS_soundsetting. Its caption picture is
			// textW_soundsetting, set near the end of the method.
			this.VoiceImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btnS_soundsetting_r");
			this.VoiceImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btnS_soundsetting");
			this.VoiceImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btnS_soundsetting_d");

			//波系編集　波系設定
			this.WaveEditSetPanel.BackgroundImage = wkApp.GetResouceImage("base_tab");
			//開く
			this.WaveOpenImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_open_g");
			// The wave-edit panel's backdrop, set just above, is the same base_tab picture used
			// for Timepanel. From here on, the wave-edit buttons load the btn_ family of names.
			this.WaveOpenImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_open_r");
			this.WaveOpenImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_open");
			this.WaveOpenImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_open_d");
			//保存
			this.WaveSaveImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_save_g");
			// The wave-edit save button uses btn_save with the standard suffixes.
			this.WaveSaveImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_save_r");
			this.WaveSaveImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_save");
			this.WaveSaveImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_save_d");
			//切り取り
			this.WaveCutImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_cut_g");
			// The wave-edit cut button uses btn_cut with the standard suffixes.
			this.WaveCutImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_cut_r");
			this.WaveCutImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_cut");
			this.WaveCutImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_cut_d");
			//コピー
			this.WaveCopyImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_copy_g");
			// The wave-edit copy button uses btn_copy with the standard suffixes.
			this.WaveCopyImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_copy_r");
			this.WaveCopyImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_copy");
			this.WaveCopyImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_copy_d");
			//貼り付け
			this.WavePasteImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_past_g");
			// The wave-edit paste button loads pictures under the btn_past stem, consistently
			// across all four slots.
			this.WavePasteImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_past_r");
			this.WavePasteImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_past");
			this.WavePasteImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_past_d");
			//削除
			this.WaveDeleImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_delete_g");
			// The wave-edit delete button uses btn_delete with the standard suffixes.
			this.WaveDeleImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_delete_r");
			this.WaveDeleImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_delete");
			this.WaveDeleImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_delete_d");
			//無音領域
			this.WaveiNonsoundImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_nonsound_g");
			// The silent-region button uses btn_nonsound with the standard suffixes.
			this.WaveiNonsoundImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_nonsound_r");
			this.WaveiNonsoundImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_nonsound");
			this.WaveiNonsoundImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_nonsound_d");
			//音量
			this.WaveLeveldownImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_leveldown_g");
			// The level-down and level-up buttons each get their own four pictures. They share a
			// single caption label, WaveLevelLabel, set near the end of the method.
			this.WaveLeveldownImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_leveldown_r");
			this.WaveLeveldownImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_leveldown");
			this.WaveLeveldownImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_leveldown_d");
			// The level-up button mirrors the level-down button with the btn_levelup names.
			this.WaveLevelupImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_levelup_g");
			this.WaveLevelupImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_levelup_r");
			this.WaveLevelupImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_levelup");
			this.WaveLevelupImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_levelup_d");
			//ノイズ登録
			this.WaveRegnoiseImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_regnoise_g");
			// The noise-registration button uses btn_regnoise with the standard suffixes.
			this.WaveRegnoiseImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_regnoise_r");
			this.WaveRegnoiseImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_regnoise");
			this.WaveRegnoiseImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_regnoise_d");
			//ノイズ削除
			this.WaveDelnoiseImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_deletenoise_g");
			// The noise-deletion button uses btn_deletenoise with the standard suffixes.
			this.WaveDelnoiseImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_deletenoise_r");
			this.WaveDelnoiseImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_deletenoise");
			this.WaveDelnoiseImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_deletenoise_d");
			//戻る
			this.WaveReturnImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_return_g");
			// The return button's Disable picture comes from btn_return_g, while its Focus and
			// Normal pictures come from btn_back_r and btn_back. These names differ from the
			// btn_back_r1 and btn_back1 pictures loaded by the main back button.
			this.WaveReturnImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_back_r");
			this.WaveReturnImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_back");
			this.WaveReturnImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_back.png_d");
			//初期化
			this.WaveInitImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("btn_init_g");
			// The initialise button uses btn_init with the standard suffixes.
			this.WaveInitImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("btn_init_r");
			this.WaveInitImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("btn_init");
			this.WaveInitImageButton.ImageBackGround_Push = wkApp.GetResouceImage("btn_init_d");
			// The wave-edit settings button takes its _d picture for both the Disable and Push
			// slots. No _g picture is loaded for it.
			this.WaveEditSetImageButton.ImageBackGround_Disable = wkApp.GetResouceImage("hakeiedit_setting_d");
			this.WaveEditSetImageButton.ImageBackGround_Focus = wkApp.GetResouceImage("hakeiedit_setting_r");
			this.WaveEditSetImageButton.ImageBackGround_Normal = wkApp.GetResouceImage("hakeiedit_setting");
			this.WaveEditSetImageButton.ImageBackGround_Push = wkApp.GetResouceImage("hakeiedit_setting_d");

			//KeyButtonA
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_emp1"  ));
			// Each speaker button fills three lists through Images.Add. This is the Normal list
			// for speaker A: eleven pictures appended in the order empty, 1 through 9, then full.
			// Here the empty picture is named emp1, while the other two lists use emp_r and emp_d.
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_1"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_2"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_3"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_4"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_5"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_6"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_7"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_8"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_9"   ));
			this.speakerButtonA.imgList_N.Images.Add(wkApp.GetResouceImage("speakerA_full"));

			// imgList_F takes the _r variants of the same eleven stems, in the same order as
			// imgList_N. A position in one list therefore refers to the same stem in the other.
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_emp_r"  ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_1_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_2_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_3_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_4_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_5_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_6_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_7_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_8_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_9_r"   ));
			this.speakerButtonA.imgList_F.Images.Add(wkApp.GetResouceImage("speakerA_full_r"));

			// imgList_P takes the _d variants in the same order. Speaker A ends with three lists
			// of eleven entries each.
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_emp_d"  ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_1_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_2_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_3_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_4_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_5_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_6_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_7_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_8_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_9_d"   ));
			this.speakerButtonA.imgList_P.Images.Add(wkApp.GetResouceImage("speakerA_full_d"));

			//KeyButtonB
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_emp1"  ));
			// Speaker B repeats speaker A's layout exactly, with speakerB names. Its N, F and P
			// lists hold eleven pictures each, in the order empty, 1 to 9, full.
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_1"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_2"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_3"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_4"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_5"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_6"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_7"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_8"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_9"   ));
			this.speakerButtonB.imgList_N.Images.Add(wkApp.GetResouceImage("speakerB_full"));

			// Speaker B's F list uses the _r pictures in the same order as its N list.
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_emp_r"  ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_1_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_2_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_3_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_4_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_5_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_6_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_7_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_8_r"   ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_9_r" ));
			this.speakerButtonB.imgList_F.Images.Add(wkApp.GetResouceImage("speakerB_full_r"));

			// Speaker B's P list uses the _d pictures. This completes its three lists before the
			// next speaker is filled.
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_emp_d"  ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_1_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_2_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_3_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_4_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_5_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_6_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_7_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_8_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_9_d"   ));
			this.speakerButtonB.imgList_P.Images.Add(wkApp.GetResouceImage("speakerB_full_d"));

			//KeyButtonC
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_emp1"  ));
			// Speaker C follows the same three-list, eleven-entry layout with speakerC names.
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_1"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_2"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_3"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_4"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_5"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_6"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_7"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_8"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_9"   ));
			this.speakerButtonC.imgList_N.Images.Add(wkApp.GetResouceImage("speakerC_full"));

			// Speaker C's F list holds the _r pictures in the same order.
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_emp_r"  ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_1_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_2_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_3_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_4_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_5_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_6_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_7_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_8_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_9_r"   ));
			this.speakerButtonC.imgList_F.Images.Add(wkApp.GetResouceImage("speakerC_full_r"));

			// Speaker C's P list holds the _d pictures in the same order.
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_emp_d"  ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_1_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_2_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_3_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_4_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_5_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_6_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_7_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_8_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_9_d"   ));
			this.speakerButtonC.imgList_P.Images.Add(wkApp.GetResouceImage("speakerC_full_d"));

			//KeyButtonD
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_emp1"));
			// Speaker D uses the same layout with speakerD names. Its first N entry is
			// speakerD_emp1, like the other four speakers.
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_1"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_2"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_3"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_4"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_5"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_6"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_7"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_8"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_9"   ));
			this.speakerButtonD.imgList_N.Images.Add(wkApp.GetResouceImage("speakerD_full"));

			// Speaker D's F list holds the _r pictures in the same order.
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_emp_r"  ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_1_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_2_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_3_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_4_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_5_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_6_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_7_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_8_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_9_r"   ));
			this.speakerButtonD.imgList_F.Images.Add(wkApp.GetResouceImage("speakerD_full_r"));

			// Speaker D's P list holds the _d pictures in the same order.
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_emp_d"  ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_1_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_2_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_3_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_4_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_5_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_6_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_7_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_8_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_9_d"   ));
			this.speakerButtonD.imgList_P.Images.Add(wkApp.GetResouceImage("speakerD_full_d"));

			//KeyButtonE
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_emp1"  ));
			// Speaker E is the last of the five and uses the same layout with speakerE names.
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_1"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_2"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_3"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_4"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_5"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_6"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_7"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_8"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_9"   ));
			this.speakerButtonE.imgList_N.Images.Add(wkApp.GetResouceImage("speakerE_full"));

			// Speaker E's F list holds the _r pictures in the same order.
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_emp_r"  ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_1_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_2_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_3_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_4_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_5_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_6_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_7_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_8_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_9_r"   ));
			this.speakerButtonE.imgList_F.Images.Add(wkApp.GetResouceImage("speakerE_full_r"));

			// Speaker E's P list holds the _d pictures. After this, all fifteen lists across the
			// five speakers are filled.
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_emp_d"  ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_1_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_2_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_3_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_4_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_5_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_6_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_7_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_8_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_9_d"   ));
			this.speakerButtonE.imgList_P.Images.Add(wkApp.GetResouceImage("speakerE_full_d"));
		    // Starting values are assigned only after every speaker button has all three lists
		    // filled. Moving these assignments above the Add calls would set Value while the lists
		    // are still empty. The five buttons start at 0, 30, 79, 92 and 100 for A through E.
		    this.speakerButtonA.Value = 0;
		    this.speakerButtonB.Value = 30;
		    this.speakerButtonC.Value = 79;
		    this.speakerButtonD.Value = 92;
		    this.speakerButtonE.Value = 100;
			// The file-conversion tree panel gets the folder picture as its backdrop.
			this.FileHenkanTreePnel.BackgroundImage = wkApp.GetResouceImage("folder");

            //インデックス
			this.Indexlabel.BackgroundImage = wkApp.GetResouceImage("text_index");
			// These are the caption pictures for the speaker-search settings, speaker-search and
			// speaker-removal buttons, all using the text_ prefix. The index caption is set just
			// before them.
			this.SerchSpeekerlabel.BackgroundImage = wkApp.GetResouceImage("text_serchspeakersetting");
			this.SershSpeeker.BackgroundImage = wkApp.GetResouceImage("text_serchspeaker");
			this.SerchSpeekerDellabel.BackgroundImage = wkApp.GetResouceImage("text_speakeroff");
			//選択領域
			this.Selectlabel.BackgroundImage = wkApp.GetResouceImage("text_selectarea");

			//文字設定
			this.CharSetLabel.BackgroundImage = wkApp.GetResouceImage("textW_charactersetting");
			//貼り付け
			this.PasteLabel.BackgroundImage = wkApp.GetResouceImage("textW_paste");
			//コピー
			this.CopyLabel.BackgroundImage = wkApp.GetResouceImage("textW_copy");
			//切り取り
			this.CutLabel.BackgroundImage = wkApp.GetResouceImage("textW_cut");
			//保存
			this.SaveLabel.BackgroundImage = wkApp.GetResouceImage("textW_save");
			//開く
			this.OpenLabel.BackgroundImage = wkApp.GetResouceImage("textW_open");
			//新規作成
			this.NewCreateLabel.BackgroundImage = wkApp.GetResouceImage("textW_new");
			//キー設定
			this.KeySettingLabe.BackgroundImage = wkApp.GetResouceImage("textW_keysetting");
			//ユーザープロファイル
			this.UserProFileLabel.BackgroundImage = wkApp.GetResouceImage("textW_userprofile");
			//録音時設定
			this.VoiceLabel.BackgroundImage = wkApp.GetResouceImage("textW_soundsetting");

			//波系編集
			//話者登録
			this.WaveSpeakerLabel.BackgroundImage = wkApp.GetResouceImage("text_regspeaker");
			//波系編集設定
			this.WaveEditSetLabel.BackgroundImage = wkApp.GetResouceImage("text_soundwaveedit");
			// Each wave-edit caption loads the text_ picture whose stem matches its button, for
			// example text_init for the initialise button and text_back for the return button.
			// This list runs in roughly the reverse order of the wave-edit buttons above.
			this.WaveInitLabel.BackgroundImage = wkApp.GetResouceImage("text_init");
			this.WaveReturnLabel.BackgroundImage = wkApp.GetResouceImage("text_back");
			this.WaveDelnoiseLabel.BackgroundImage = wkApp.GetResouceImage("text_deletenoise");
			this.WaveRegnoiseLabel.BackgroundImage = wkApp.GetResouceImage("text_regnoise");
			// A single level caption serves both the level-down and level-up buttons.
			this.WaveLevelLabel.BackgroundImage = wkApp.GetResouceImage("text_level");
			this.WaveNonnoiseLabel.BackgroundImage = wkApp.GetResouceImage("text_nonsound");
			this.WaveDelLabel.BackgroundImage = wkApp.GetResouceImage("text_delete");
			this.WavePastLabel.BackgroundImage = wkApp.GetResouceImage("text_paste");
			this.WaveCopyLabel.BackgroundImage = wkApp.GetResouceImage("text_copy");
			this.WaveCutLabel.BackgroundImage = wkApp.GetResouceImage("text_cut");
			this.WaveSavLabel.BackgroundImage = wkApp.GetResouceImage("text_save");
			// The open caption is the last of the wave-edit captions.
			this.WaveOpenLabel.BackgroundImage = wkApp.GetResouceImage("text_open");

            //場所
            this.tssLogoImage.Image = wkApp.GetResouceImage("logo");
            // Status items take their pictures through Image rather than BackgroundImage, unlike
            // the labels and panels above. The logo is set first, then the free-space, file-count,
            // total-time and total-size icons in that order.
            this.tssFreeSpaceImage.Image = wkApp.GetResouceImage("akiYouryou");
            this.tssFileCountImage.Image = wkApp.GetResouceImage("fileSuu");
            this.tssTotalTimeImage.Image = wkApp.GetResouceImage("jikan");
            this.tssTotalSizeImage.Image = wkApp.GetResouceImage("youryou");
        }
        #endregion
    }
}
