using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// ファイル一覧用リストビュークラス
    /// </summary>
    public class UserListView : ListView
    {
    }
}
