namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// エラーダイアログです。完了ダイアログと同じ形で、エラーのアイコンを表示します。
    /// </summary>
    public class Form_Error : Form_Complete
    {
        public Form_Error(string title, string message) : base(title, message)
        {
            picIcon.Image = System.Drawing.SystemIcons.Error.ToBitmap();
            this.Name = "Form_Error";
        }
    }
}
