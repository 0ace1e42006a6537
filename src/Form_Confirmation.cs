using System;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 確認ダイアログです。OKでDialogResult.OK、キャンセルでDialogResult.Cancelを返します。
    /// </summary>
    public partial class Form_Confirmation : Form
    {
        public delegate void OK();
        public delegate void Cancel();

        public event OK btnOKEvent;
        public event Cancel btnCancelEvent;

        public Form_Confirmation(string title, string[] messages)
        {
            InitializeComponent();
            this.Text = title;
            lblMessage.Text = string.Join(Environment.NewLine, messages);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (btnOKEvent != null) btnOKEvent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (btnCancelEvent != null) btnCancelEvent();
        }
    }
}
