/*
 * Form with only its designer-set size, title and start position.
 */
using System.Windows.Forms;

namespace VoiceWriting
{
    public partial class FrmSpeakerSettings : Form
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public FrmSpeakerSettings()
        {
            InitializeComponent();
        }
    }
}
