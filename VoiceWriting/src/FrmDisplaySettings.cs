/*
 * Lets the user choose which file-detail items are shown and in what order, and stores both
 * choices in the registry as comma-separated numeric item IDs from 200 to 212. On construction it
 * writes the built-in lists under the Default kind, then fills a checked list box from the saved
 * Setting values; when a value is absent it falls back to RegistryManager's default constants. The
 * list holds only the localized item text, so GetItemString turns IDs into text on load and
 * GetItemID turns text back into IDs on save. Up, Down, Show and Hide edit the list in place, and
 * nothing is stored until Apply, which saves, raises OnChangeSetting and closes. The Hide button
 * and the ItemCheck handler keep the file-name item checked.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CommonSource;

namespace VoiceWriting
{
	/// <summary>
	/// Display Settings Preference Class
	/// </summary>
	/// <remarks>
	/// Display Manager settings
	/// </remarks>
	public class FrmDisplaySettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raised by Apply only after saveSettings has written the new values, with SettingWindow
		/// set to DisplaySetting, so a handler that rereads the registry sees the new order and
		/// checks.
		/// </summary>
		public delegate void ChangeSettingDelegate(ChangeSettingEventArgs e);
		public event ChangeSettingDelegate OnChangeSetting;

		#region Member variable
		/// <summary>
		/// Registry value name for the comma-separated IDs of every item, in display order.
		/// </summary>
		private static string REG_KEY_ODERDISPLAY = "OrderDisplay";
		/// <summary>
		/// Registry value name for the comma-separated IDs of the checked (shown) items only.
		/// </summary>
		private static string REG_KEY_CHECKDISPLAY = "CheckDisplay";

		/// <summary>
		/// Set in the constructor before any registry read or write; every load and save method
		/// goes through it.
		/// </summary>
		private RegistryManager m_RegMgr;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckedListBox lstDisplayItems;
		private CommonControl.ImageButton btnUp;
		private CommonControl.ImageButton btnDown;
		private CommonControl.ImageButton btnShow;
		private CommonControl.ImageButton btnHide;
		private CommonControl.ImageButton btnApply;
		private CommonControl.ImageButton btnCancel;
		private CommonControl.ImageButton btnDefault;
		private System.ComponentModel.Container components = null;
		#endregion
		#region constructor
		/// <summary>
		/// Order matters here: InitializeComponent must create the buttons before setResources
		/// gives them images, and m_RegMgr must be set before setDefaultItem and setCurrentSetting
		/// touch the registry.
		/// </summary>
		public FrmDisplaySettings()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//
			// リソース取得
			//
			setResources();

			//
			// レジストリマネージャー取得
			//
			m_RegMgr = RegistryManager.GetInstance();

			// Rewrites the Default-kind values with the built-in lists each time the form is
			// built; the Default button later reads them back through SetDefaultItem.
			setDefaultItem();

			// Fills the list from the user's saved Setting values; the list is still empty at this
			// point, so no Clear is needed.
			setCurrentSetting();

		}
		/// <summary>
		///	使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Public method

		/// <summary>
		/// Changes only the instruction label's font, using the given family at 9 points.
		/// </summary>
		public void SetFontName(string strName) {
			label1.Font = new System.Drawing.Font(strName, 9);
		}

		#endregion
		#region Proc
		/// <summary>
		/// Set resource
		/// </summary>
		private void setResources()
		{
			// Each button gets four images by resource key, for its normal, focus, pushed and
			// disabled states; the designer leaves all of them null.
			AppResources objApp = AppResources.GetInstance();

			this.btnUp.ImageBackGround_Normal = objApp.GetResouceImage("btn_m21");
			this.btnUp.ImageBackGround_Focus = objApp.GetResouceImage("btn_m21_r");
			this.btnUp.ImageBackGround_Push = objApp.GetResouceImage("btn_m21_d");
			this.btnUp.ImageBackGround_Disable = objApp.GetResouceImage("btn_m21_g");

			this.btnDown.ImageBackGround_Normal = objApp.GetResouceImage("btn_m22");
			this.btnDown.ImageBackGround_Focus = objApp.GetResouceImage("btn_m22_r");
			this.btnDown.ImageBackGround_Push = objApp.GetResouceImage("btn_m22_d");
			this.btnDown.ImageBackGround_Disable = objApp.GetResouceImage("btn_m22_g");
			
			this.btnShow.ImageBackGround_Normal = objApp.GetResouceImage("btn_m19");
			this.btnShow.ImageBackGround_Focus = objApp.GetResouceImage("btn_m19_r");
			this.btnShow.ImageBackGround_Push = objApp.GetResouceImage("btn_m19_d");
			this.btnShow.ImageBackGround_Disable = objApp.GetResouceImage("btn_m19_g");
			
			this.btnHide.ImageBackGround_Normal = objApp.GetResouceImage("btn_m06");
			this.btnHide.ImageBackGround_Focus = objApp.GetResouceImage("btn_m06_r");
			this.btnHide.ImageBackGround_Push = objApp.GetResouceImage("btn_m06_d");
			this.btnHide.ImageBackGround_Disable = objApp.GetResouceImage("btn_m06_g");
			
			this.btnApply.ImageBackGround_Normal = objApp.GetResouceImage("btn_m20");
			this.btnApply.ImageBackGround_Focus = objApp.GetResouceImage("btn_m20_r");
			this.btnApply.ImageBackGround_Push = objApp.GetResouceImage("btn_m20_d");
			this.btnApply.ImageBackGround_Disable = objApp.GetResouceImage("btn_m20_g");
			
			this.btnCancel.ImageBackGround_Normal = objApp.GetResouceImage("btn_m03");
			this.btnCancel.ImageBackGround_Focus = objApp.GetResouceImage("btn_m03_r");
			this.btnCancel.ImageBackGround_Push = objApp.GetResouceImage("btn_m03_d");
			this.btnCancel.ImageBackGround_Disable = objApp.GetResouceImage("btn_m03_g");
			
			this.btnDefault.ImageBackGround_Normal = objApp.GetResouceImage("btn_m09");
			this.btnDefault.ImageBackGround_Focus = objApp.GetResouceImage("btn_m09_r");
			this.btnDefault.ImageBackGround_Push = objApp.GetResouceImage("btn_m09_d");
			this.btnDefault.ImageBackGround_Disable = objApp.GetResouceImage("btn_m09_g");

		}

		/// <summary>
		/// Load the default settings into the list.
		/// </summary>
		private void SetDefaultItem()
		{
			//
			//get resource
			//
			AppResources objApp = AppResources.GetInstance();

			// Cleared first because the Default button calls this on a list that already holds
			// items.
			lstDisplayItems.Items.Clear();

			//
			//get Items to display from registry
			//
			string strODisplayVal;
			// Read from the Default kind that setDefaultItem wrote; a missing value falls back to
			// the RegistryManager constant.
			object o1 = m_RegMgr.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Default, REG_KEY_ODERDISPLAY);
			if (o1 != null)
				strODisplayVal = o1.ToString();
			else
				strODisplayVal = RegistryManager.DEFAULT_DISPLAY_ORDERED_ITEM;

			string strCDisplayVal;
			object o2 = m_RegMgr.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Default, REG_KEY_CHECKDISPLAY);
			if (o2 != null)
				strCDisplayVal = o2.ToString();
			else
				strCDisplayVal = RegistryManager.DEFAULT_DISPLAY_CHECKED_ITEM;

			char cSeparate = ',';
			// Each comma-separated token must be an integer, otherwise int.Parse throws a
			// FormatException.
			string[] strODisplayArr = strODisplayVal.Split(cSeparate);
			string[] strCDisplayArr = strCDisplayVal.Split(cSeparate);

			//
			//set items in list view
			//
			for (int i = 0; i < strODisplayArr.Length; i ++) {

				bool bIsCheckItem = false;
				int nODisplayItem = 0; 
				nODisplayItem = int.Parse(strODisplayArr[i]);

				// An item is checked when its ID appears anywhere in the checked list; for
				// example, order "200,201,202" with checked "200,202" gives 200 checked, 201
				// unchecked and 202 checked. Checked IDs that are missing from the order list are
				// ignored.
				for (int j = 0; j < strCDisplayArr.Length; j ++) {
					if (nODisplayItem == int.Parse(strCDisplayArr[j])) {
						bIsCheckItem = true;
						break;
					}
				}

				// Only the display text is stored, not the ID, so saveSettings has to recover each
				// ID from its text through GetItemID.
				lstDisplayItems.Items.Add(GetItemString(nODisplayItem), bIsCheckItem);
			}
		}

		/// <summary>
		/// Set current setting when the form is created.
		/// </summary>
		private void setCurrentSetting()
		{
			//
			//get Items to display from registry
			//
			string strODisplayVal;
			// Same parsing as SetDefaultItem, but read from the Setting kind, which holds the last
			// applied choice.
			object o1 = m_RegMgr.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, REG_KEY_ODERDISPLAY);
			if (o1 != null)
				strODisplayVal = o1.ToString();
			else
				strODisplayVal = RegistryManager.DEFAULT_DISPLAY_ORDERED_ITEM;

			string strCDisplayVal;
			object o2 = m_RegMgr.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, REG_KEY_CHECKDISPLAY);
			if (o2 != null)
				strCDisplayVal = o2.ToString();
			else
				strCDisplayVal = RegistryManager.DEFAULT_DISPLAY_CHECKED_ITEM;

			char cSeparate = ',';
			string[] strODisplayArr = strODisplayVal.Split(cSeparate);
			string[] strCDisplayArr = strCDisplayVal.Split(cSeparate);

			//
			//set items in list view
			//
			for (int i = 0; i < strODisplayArr.Length; i++)
			{
				bool bIsCheckItem = false;
				int nODisplayItem = 0;
				nODisplayItem = int.Parse(strODisplayArr[i]);

				for (int j = 0; j < strCDisplayArr.Length; j++)
				{
					if (nODisplayItem == int.Parse(strCDisplayArr[j]))
					{
						bIsCheckItem = true;
						break;
					}
				}

				lstDisplayItems.Items.Add(GetItemString(nODisplayItem), bIsCheckItem);
			}

			// Selecting the first row fires SelectedIndexChanged, which sets the starting enabled
			// state of Up, Down, Show and Hide.
			lstDisplayItems.SelectedIndex = 0;

		}

		/// <summary>
		/// Save setting.
		/// </summary>
		private void saveSettings()
		{
			string strCheckedItems = null;
			string strItems = null;
			strCheckedItems = null;

			// Rows are walked in display order, so both strings come out in list order; for
			// example, rows 201, 200, 205 with 200 and 205 checked give "201,200,205" and
			// "200,205".
			for (int i = 0; i < lstDisplayItems.Items.Count; i ++) {

				int nOrderedItemId = GetItemID(lstDisplayItems.Items[i].ToString());

				// The row's ID is appended to the checked string only when it matches one of the
				// checked entries.
				for (int j = 0; j < lstDisplayItems.CheckedItems.Count; j ++) {

					int nCheckedItemId = GetItemID(lstDisplayItems.CheckedItems[j].ToString());
					if (nOrderedItemId == nCheckedItemId)
					{
						strCheckedItems += nCheckedItemId.ToString();
						strCheckedItems += ",";
					}
				}

				strItems += nOrderedItemId.ToString();
				strItems += ",";
			}

			// Drops the trailing comma that follows the last ID.
			int nLen = strItems.LastIndexOf(',');
			strItems = strItems.Substring(0, nLen);

			int nLenChecked = strCheckedItems.LastIndexOf(',');
			strCheckedItems = strCheckedItems.Substring(0, nLenChecked);

			// Written to the Setting kind, which setCurrentSetting reads the next time the form
			// opens; the Default values stay unchanged.
			m_RegMgr.RegistryWrite(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, REG_KEY_ODERDISPLAY, strItems);
			m_RegMgr.RegistryWrite(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, REG_KEY_CHECKDISPLAY, strCheckedItems);

		}

		/// <summary>
		/// Set default item settings.
		/// </summary>
		private void setDefaultItem()
		{
			// All thirteen IDs from 200 to 212 in order, with the first seven (200 to 206)
			// checked.
			string strItems = "200,201,202,203,204,205,206,207,208,209,210,211,212";
			string strCheckedItems = "200,201,202,203,204,205,206";

			m_RegMgr.RegistryWrite(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Default, REG_KEY_ODERDISPLAY, strItems);
			m_RegMgr.RegistryWrite(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Default, REG_KEY_CHECKDISPLAY, strCheckedItems);
		}

		/// <summary>
		/// Get item name.
		/// </summary>
		/// <param name="nItem">item number</param>
		/// <returns>item name</returns>
		private string GetItemString(int nItem)
		{
			string strItem = null;

			//
			//get resource
			//
			AppResources objApp = AppResources.GetInstance();

			// Each ID maps to one resource key, and any other ID leaves strItem null; GetItemID is
			// the inverse mapping, so adding an item means updating both methods.
			switch (nItem)
			{

				case 200:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILENAME");
					break;

				case 201:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILESIZE");
					break;

				case 202:
					strItem = objApp.GetResouceString("ID_DISPLIST_RECTIME");
					break;

				case 203:
					strItem = objApp.GetResouceString("ID_DISPLIST_UPDATETIME");
					break;
					
				case 204:
					strItem = objApp.GetResouceString("ID_DISPLIST_BITRATE");
					break;
					
 				case 205:
					strItem = objApp.GetResouceString("ID_DISPLIST_SAMPWAVE");
					break;
					
				case 206:
					strItem = objApp.GetResouceString("ID_DISPLIST_BITNUM");
					break;
					
				case 207:
					strItem = objApp.GetResouceString("ID_DISPLIST_STE_MONO");
					break;
					
				case 208:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILESTATUS");
					break;
					
				case 209:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILEINDEX");
					break;
					
				case 210:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILESPEAKER");
					break;

				case 211:
					strItem = objApp.GetResouceString("ID_DISPLIST_SPEAKER_SERCHED");
					break;
					
				case 212:
					strItem = objApp.GetResouceString("ID_DISPLIST_FILECLEATE");
					break;	
			}

			return (strItem);
		}

		/// <summary>
		/// Get item id.
		/// </summary>
		/// <param name="strItemText">item name</param>
		/// <returns>item id</returns>
		private int GetItemID(string strItemText)
		{
			int nItem;
			nItem = 0;

			//
			//get resource
			//
			AppResources objApp = AppResources.GetInstance();
			
			// Compares the text with each resource string in turn using CompareTo; text that
			// matches none of them returns 0. The mapping only holds while the thirteen resource
			// strings are distinct, because a duplicate would always resolve to the first ID.
			if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILENAME")) == 0)
			{
				nItem = 200;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILESIZE")) == 0)
			{
				nItem =  201;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_RECTIME")) == 0)
			{
				nItem =  202;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_UPDATETIME")) == 0)
			{
				nItem =  203;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_BITRATE")) == 0)
			{
				nItem = 204;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_SAMPWAVE")) == 0)
			{
				nItem =  205;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_BITNUM")) == 0)
			{
				nItem =  206;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_STE_MONO")) == 0)
			{
				nItem =  207;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILESTATUS")) == 0)
			{
				nItem =  208;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILEINDEX")) == 0)
			{
				nItem =  209;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILESPEAKER")) ==0)
			{
				nItem =  210;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_SPEAKER_SERCHED")) == 0)
			{
				nItem = 211;
			}
			else if (strItemText.CompareTo(objApp.GetResouceString("ID_DISPLIST_FILECLEATE")) == 0)
			{
				nItem =  212;
			}

			return (nItem);
		}

		/// <summary>
		/// Add the checked items to the given list
		/// </summary>
		/// <param name="pItemList">item</param>
		public void GetItemList(ArrayList pItemList)
		{
			// Appends the checked entries, as display text, to the caller's list in list order
			// without clearing it first; it shows the on-screen state, which may not have been
			// saved yet.
			for (int i = 0; i < lstDisplayItems.CheckedItems.Count; i ++)
			{
				pItemList.Add(lstDisplayItems.CheckedItems[i]);
			}
		}

		#endregion

		#region Generation code
		/// <summary>
		/// Builds the layout and wires the button clicks and the list's ItemCheck and
		/// SelectedIndexChanged handlers. CheckOnClick makes a single click toggle a row's check,
		/// which is why ItemCheck guards the file-name row.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDisplaySettings));
			this.label1 = new System.Windows.Forms.Label();
			this.lstDisplayItems = new System.Windows.Forms.CheckedListBox();
			this.btnDefault = new CommonControl.ImageButton();
			this.btnCancel = new CommonControl.ImageButton();
			this.btnApply = new CommonControl.ImageButton();
			this.btnHide = new CommonControl.ImageButton();
			this.btnShow = new CommonControl.ImageButton();
			this.btnDown = new CommonControl.ImageButton();
			this.btnUp = new CommonControl.ImageButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(18, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(384, 41);
			this.label1.TabIndex = 0;
			this.label1.Text = "このフォルダのファイルのために表示する詳細を選択してください。\r\n（ファイル名はチェックを外せません）";
			// 
			// lstDisplayItems
			// 
			this.lstDisplayItems.CheckOnClick = true;
			this.lstDisplayItems.FormattingEnabled = true;
			this.lstDisplayItems.Location = new System.Drawing.Point(20, 73);
			this.lstDisplayItems.Name = "lstDisplayItems";
			this.lstDisplayItems.Size = new System.Drawing.Size(277, 158);
			this.lstDisplayItems.TabIndex = 1;
			this.lstDisplayItems.SelectedIndexChanged += new System.EventHandler(this.lstDisplayItems_SelectedIndexChanged);
			this.lstDisplayItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstDisplayItems_ItemCheck);
			// 
			// btnDefault
			// 
			this.btnDefault.BackColor = System.Drawing.Color.Transparent;
			this.btnDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnDefault.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnDefault.FlatAppearance.BorderSize = 0;
			this.btnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDefault.ImageBackGround_Disable = null;
			this.btnDefault.ImageBackGround_Focus = null;
			this.btnDefault.ImageBackGround_Normal = null;
			this.btnDefault.ImageBackGround_Push = null;
			this.btnDefault.Location = new System.Drawing.Point(320, 247);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(75, 25);
			this.btnDefault.TabIndex = 8;
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ImageBackGround_Disable = null;
			this.btnCancel.ImageBackGround_Focus = null;
			this.btnCancel.ImageBackGround_Normal = null;
			this.btnCancel.ImageBackGround_Push = null;
			this.btnCancel.Location = new System.Drawing.Point(239, 247);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnApply.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnApply.FlatAppearance.BorderSize = 0;
			this.btnApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.ImageBackGround_Disable = null;
			this.btnApply.ImageBackGround_Focus = null;
			this.btnApply.ImageBackGround_Normal = null;
			this.btnApply.ImageBackGround_Push = null;
			this.btnApply.Location = new System.Drawing.Point(158, 247);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 25);
			this.btnApply.TabIndex = 6;
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnHide
			// 
			this.btnHide.BackColor = System.Drawing.Color.Transparent;
			this.btnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnHide.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnHide.FlatAppearance.BorderSize = 0;
			this.btnHide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnHide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHide.ImageBackGround_Disable = null;
			this.btnHide.ImageBackGround_Focus = null;
			this.btnHide.ImageBackGround_Normal = null;
			this.btnHide.ImageBackGround_Push = null;
			this.btnHide.Location = new System.Drawing.Point(320, 166);
			this.btnHide.Name = "btnHide";
			this.btnHide.Size = new System.Drawing.Size(75, 25);
			this.btnHide.TabIndex = 5;
			this.btnHide.UseVisualStyleBackColor = true;
			this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
			// 
			// btnShow
			// 
			this.btnShow.BackColor = System.Drawing.Color.Transparent;
			this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnShow.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnShow.FlatAppearance.BorderSize = 0;
			this.btnShow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnShow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnShow.ImageBackGround_Disable = null;
			this.btnShow.ImageBackGround_Focus = null;
			this.btnShow.ImageBackGround_Normal = null;
			this.btnShow.ImageBackGround_Push = null;
			this.btnShow.Location = new System.Drawing.Point(320, 135);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(75, 25);
			this.btnShow.TabIndex = 4;
			this.btnShow.UseVisualStyleBackColor = true;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// btnDown
			// 
			this.btnDown.BackColor = System.Drawing.Color.Transparent;
			this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnDown.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnDown.FlatAppearance.BorderSize = 0;
			this.btnDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDown.ImageBackGround_Disable = null;
			this.btnDown.ImageBackGround_Focus = null;
			this.btnDown.ImageBackGround_Normal = null;
			this.btnDown.ImageBackGround_Push = null;
			this.btnDown.Location = new System.Drawing.Point(320, 104);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(75, 25);
			this.btnDown.TabIndex = 3;
			this.btnDown.UseVisualStyleBackColor = true;
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// btnUp
			// 
			this.btnUp.BackColor = System.Drawing.Color.Transparent;
			this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnUp.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnUp.FlatAppearance.BorderSize = 0;
			this.btnUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUp.ImageBackGround_Disable = null;
			this.btnUp.ImageBackGround_Focus = null;
			this.btnUp.ImageBackGround_Normal = null;
			this.btnUp.ImageBackGround_Push = null;
			this.btnUp.Location = new System.Drawing.Point(320, 73);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(75, 25);
			this.btnUp.TabIndex = 2;
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// FrmDisplaySettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(414, 290);
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnHide);
			this.Controls.Add(this.btnShow);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.lstDisplayItems);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDisplaySettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "詳細表示の設定";
			this.ResumeLayout(false);

		}
		

		#endregion
		#region EventProc
		/// <summary>
		/// Click cancel button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{			
			// Closes without saving; any list edits are lost, since only saveSettings writes to
			// the registry.
			this.Close();
		}
		/// <summary>
		/// Click apply button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			//
			//save settings
			//
			saveSettings();

			// Setting OK lets a ShowDialog caller tell Apply apart from Cancel.
			this.DialogResult = DialogResult.OK;
			ChangeSettingEventArgs objEvent = new ChangeSettingEventArgs();
			objEvent.SettingWindow = ChangeSettingEventArgs.SettingWindowID.DisplaySetting;
			if (this.OnChangeSetting != null)
				this.OnChangeSetting(objEvent);

			//
			//close window
			//
			this.Close();			
		}
		/// <summary>
		/// Click default button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			//
			//return default settings to
			//
			SetDefaultItem();

			// SetDefaultItem clears the list and the selection with it, so the first row is
			// selected again to refresh the buttons; the defaults are only shown and are not
			// stored until Apply.
			lstDisplayItems.SelectedIndex = 0;
		}

		/// <summary>
		/// Click down button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnDown_Click(object sender, System.EventArgs e)
		{			
			int i = lstDisplayItems.SelectedIndex;
			
			// Nothing happens on the last row; for example, with 5 rows, i = 4 returns, while i =
			// 2 moves the row to index 3.
			if (i + 1 >= lstDisplayItems.Items.Count) {
				return;
			}

			// Suppresses repainting between the remove and the insert.
			lstDisplayItems.BeginUpdate();
			
			bool bIsCheck;
			object oItem = lstDisplayItems.Items[i];
			// The check state is read before RemoveAt because the reinserted item starts without
			// it.
			bIsCheck = lstDisplayItems.GetItemChecked(i);
			
			lstDisplayItems.Items.RemoveAt(i);
			lstDisplayItems.Items.Insert(i + 1, oItem);
			lstDisplayItems.SetItemChecked(i + 1, bIsCheck);
			// Keeps the moved row selected so repeated clicks keep moving it, and fires
			// SelectedIndexChanged to update Up and Down.
			lstDisplayItems.SelectedIndex = i + 1;
			lstDisplayItems.EndUpdate();
		}

		/// <summary>
		/// Click up button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnUp_Click(object sender, System.EventArgs e)
		{			
			int i = lstDisplayItems.SelectedIndex;
			
			// i is -1 when no row is selected and 0 on the top row; both cases do nothing.
			if (i <= 0) {
				return;
			}
			
			lstDisplayItems.BeginUpdate();
			
			int j;
			bool bIsCheck;
			object oItem = lstDisplayItems.Items[i];
			bIsCheck = lstDisplayItems.GetItemChecked(i);
			lstDisplayItems.Items.RemoveAt(i);   
			j = i - 1;
			lstDisplayItems.Items.Insert(j, oItem);
			lstDisplayItems.SetItemChecked(j, bIsCheck);
			lstDisplayItems.SelectedIndex = j;
			lstDisplayItems.EndUpdate();
		}

		/// <summary>
		/// click show button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnShow_Click(object sender, System.EventArgs e)
		{
			int i = lstDisplayItems.SelectedIndex;
			
			if (i >= 0) {		
				lstDisplayItems.SetItemCheckState(i, CheckState.Checked);
				// Gives focus back to the list after the button click.
				lstDisplayItems.Select();
				// A change in check state does not change the selection, so the handler is called
				// directly to switch Show off and Hide on.
				lstDisplayItems_SelectedIndexChanged(this, null);
			}
		}

		/// <summary>
		/// Click hide button
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void btnHide_Click(object sender, System.EventArgs e)
		{
			//
			//get resource
			//
			AppResources objApp = AppResources.GetInstance();

			int i = lstDisplayItems.SelectedIndex;

			if (i >= 0) {
				// The file-name row is never unchecked here; any other row is.
				if (lstDisplayItems.Items[i].ToString().CompareTo(objApp.GetResouceString("ID_DISPLIST_FILENAME")) != 0) {
					lstDisplayItems.SetItemCheckState(i, CheckState.Unchecked);
				}

				lstDisplayItems.Select();
				lstDisplayItems_SelectedIndexChanged(this, null);
			}
		}

		/// <summary>
		/// item check
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lstDisplayItems_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			//
			//get resource
			//
			AppResources objApp = AppResources.GetInstance();			
			
			int i = e.Index;
			
			// Forces the new state back to Checked when the row being changed is both selected and
			// the file-name row; a change on any other row, or on the file-name row while another
			// row is selected, passes through unchanged.
			if (lstDisplayItems.SelectedIndex == i && 
				lstDisplayItems.Items[i].ToString().CompareTo(objApp.GetResouceString("ID_DISPLIST_FILENAME")) == 0)
			{
				e.NewValue = CheckState.Checked;
			}

		}

		/// <summary>
		/// Select item
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event args</param>
		private void lstDisplayItems_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Always true; used only as the value that GetItemChecked is compared against.
			Boolean bChecked = true;
			
			int i = lstDisplayItems.SelectedIndex;
			if (i >= 0) {

				// Up is disabled on the first row and Down on the last; middle rows enable both.
				if (i == 0) {
					this.btnUp.Enabled = false;
					this.btnDown.Enabled = true;
				} else if (i == (lstDisplayItems.Items.Count - 1)) {
					this.btnUp.Enabled = true;
					this.btnDown.Enabled = false;
				} else {
					this.btnUp.Enabled = true;
					this.btnDown.Enabled = true;
				}
				
				// Show is enabled only for unchecked rows, and Hide only for checked rows other
				// than the file-name row, which disables both.
				if (lstDisplayItems.GetItemChecked(i) == bChecked) {

					//
					//get resource
					//
					AppResources objApp = AppResources.GetInstance();
					
					if (lstDisplayItems.Items[i].ToString().CompareTo(objApp.GetResouceString("ID_DISPLIST_FILENAME")) == 0) {
						this.btnShow.Enabled = false;
						this.btnHide.Enabled = false;
					} else {
						this.btnShow.Enabled = false;
						this.btnHide.Enabled = true;
					}
				} else {					
					this.btnShow.Enabled = true;
					this.btnHide.Enabled = false;
				}

			}
		}

		#endregion
	}
}
