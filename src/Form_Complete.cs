using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 完了ダイアログです。メッセージとOKボタンだけを表示します。
    /// </summary>
    public partial class Form_Complete : Form
    {
        public Form_Complete(string title, string message)
        {
            InitializeComponent();
            this.Text = title;
            lblMessage.Text = message;
        }
    }
}
