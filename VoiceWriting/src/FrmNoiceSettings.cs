using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FrmNoiceSettings : Form
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmNoiceSettings()
        {
            // タイトルと大きさのみの画面
            InitializeComponent();
        }
    }
}
