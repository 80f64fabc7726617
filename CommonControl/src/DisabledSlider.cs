using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// 使用不可時に中段のスライダーの代わりに表示するコントロール
    /// </summary>
    public class DisabledMiddleSlider : UserControl
    {
    }

    /// <summary>
    /// 使用不可時に書き起こし欄のスライダーの代わりに表示するコントロール
    /// </summary>
    public class DisabledScribeSlider : UserControl
    {
    }
}
