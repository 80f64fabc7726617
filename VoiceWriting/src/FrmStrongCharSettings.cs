using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FrmStrongCharSettings : Form
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmStrongCharSettings()
        {
            // タイトルと大きさのみの画面
            InitializeComponent();
        }
    }
}
