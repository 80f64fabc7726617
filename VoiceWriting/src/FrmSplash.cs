/*
 * Borderless white form, centred on screen, showing only a large title label.
 */
using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FrmSplash : Form
    {
        /// <summary>
        /// コンストラクタ。起動処理の間、画面中央に枠なしで表示する。
        /// </summary>
        public FrmSplash()
        {
            InitializeComponent();
        }
    }
}
