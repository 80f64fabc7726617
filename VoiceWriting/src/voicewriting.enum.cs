namespace VoiceWriting {
	/// <summary>
	/// システム状態ID（画面の各部分の有効・無効を切り替える状態）
	/// </summary>
	public enum enumSystemStateID {
		Normal,
		MainWindow,
		GRID_MODE,
		ChangeDirectory,
		FolderSelected,
		enum_SYSSTATE_FILE_CONVERT,
		multiSelect,
		fileSelect,
		stid_sys_dir_noselect_file,
		stid_sys_drive_no_select,
		stid_sys_single_file_select,
		stid_sys_multi_file_select,
		PL_START_NEXT,
		PL_START_NO_NEXT,
		PL_START_ALL,
		PL_START_NONE,
		PL_PAUSE_NEXT,
		PL_PAUSE_NO_NEXT,
		PL_PAUSE_ALL,
		PL_PAUSE_NONE
	}

	/// <summary>
	/// コントロールの状態
	/// </summary>
	public enum enumControlStateID {
		Disable,
		Enable,
		Invisible
	}

	/// <summary>
	/// コントロールID
	/// </summary>
	public enum enumControlID {
		C_RECORDBTN_INDEX,
		C_NOISECHECK_INDEX,
		C_NOISEVALUE_INDEX,
		C_SEARCHBTN_INDEX,
		C_SEARCHSETBTN_INDEX,
		C_RETURNSEARCHBTN_INDEX,
		C_COLORSETBTN_INDEX,
		C_WAVEEDITWNDBTN_INDEX,
		C_FILEHENKANWNDBTN_INDEX,
		UserProfile,
		VoiceSetting,
		KeySetting,
		SpeakerSearch,
		SpeakerSelect,
		IndexMark,
		IndexMarkDelete,
		NoiseDelete,
		NoiseRegist,
		NoiseLevel,
		FileConvert,
		WaveCut,
		WaveCopy,
		WavePaste,
		WaveDelete,
		WaveUndo,
		WaveInit,
		WaveSave
	}

	/// <summary>
	/// コントロールのイベントID
	/// </summary>
	public enum enumEventID {
	}

	// VWFileConvert.dll の引数型。値は VWFileConvertWrapper の Codec / WAV_BitPerSample /
	// WAV_Bit / WMA_BitRate をそのままキャストしたもの。
	public enum enumVWFileConvert_CODECK {
	}

	public enum enumVWFileConvert_WAV_SAMP {
	}

	public enum enumVWFileConvert_WAV_BIT {
	}

	public enum enumVWFileConvert_WMA_RATE {
	}
}
