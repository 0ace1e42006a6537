/*
 * Static handlers that limit what a WinForms TextBox accepts. KeyPress handlers reject disallowed
 * characters as they are typed. TextChanged handlers strip disallowed characters from the whole
 * text, which also catches text that arrives another way. The KeyDown handler does copy, cut and
 * paste itself, so a paste can be cut to a maximum length. SymbolRegexEscape builds the extra part
 * of the regex character class that the symbol-aware handlers share.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace NetworkMoniteringnitWellatia7
{
    public static class  LimitedInputText
    {

        /// <summary>
        /// Handles Ctrl+C, Ctrl+X and Ctrl+V by hand so a paste can be cut to maxSize; a paste done
        /// here suppresses the key, so the box does not paste the text a second time.
        /// </summary>
        public static void KeyDown_LimitedInputText(TextBox sender, KeyEventArgs e, int maxSize)
        {
            switch (e.KeyCode)
            {
                case Keys.C:
                    if ((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        Clipboard.SetDataObject(sender.SelectedText, true);
                    }
                    break;
                case Keys.V:
                    if ((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        if (Clipboard.ContainsText())
                        {
                            string txt = "";
                            // The clipboard text is inserted at the caret, and any selected text
                            // stays in the box.
                            int cur = sender.SelectionStart;
                            if (sender.Text.Equals(""))
                            { 
                                txt = Clipboard.GetText();
                                // In an empty box the caret ends right after the pasted text.
                                cur = Clipboard.GetText().Length;
                            }
                            else
                            {
                                // For example, with Text "abc", the caret at 1 and clipboard "XY",
                                // txt becomes "aXYbc" and cur becomes 3.
                                txt = sender.Text.Substring(0, cur) + Clipboard.GetText() + sender.Text.Substring(cur, sender.Text.Length - cur);
                                cur = sender.SelectionStart + Clipboard.GetText().Length;
                            }
      

            
                            //글자수 제한
                            if (txt.Length > maxSize)
                            {
                                // Continuing the example with maxSize 4, the text is cut to "aXYb"
                                // and the caret moves to 4, its end.
                                txt = txt.Substring(0, maxSize);
                                cur = maxSize;
                            }

                            sender.Text = txt;
                            sender.Select(cur, 0);
                            e.SuppressKeyPress = true;

                        }
                    }

                    break;
                case Keys.X:
                    if ((e.Modifiers & Keys.Control) == Keys.Control)
                    {
                        Clipboard.SetDataObject(sender.SelectedText, true);
                        sender.SelectedText = "";
                    }
                    break;
            }
        }


        public static void KeyPress_None(object sender, KeyPressEventArgs e)
        {
            // Only Backspace (char 8) gets through, which makes the box delete-only from the
            // keyboard.
            if (e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        public static void KeyPress_Numeric(object sender, KeyPressEventArgs e)
        {
            string pattern = "[0-9]";
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(pattern);

            // Each key is tested as a one-character string, so the pattern needs no anchors.
            if (!rgx.IsMatch(e.KeyChar.ToString()) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

        }

        public static void KeyPress_NumericAlphaLimitedSymbol(object sender, KeyPressEventArgs e, string permitSymbol ,string escapeSymbols)
        {
            // The symbols sit inside a character class, so characters such as '-' or ']' must be
            // escaped. For example, permitSymbol ".-" with escapeSymbols "-" gives
            // "[0-9a-zA-Z.\-]".
            string pattern = "[0-9a-zA-Z"+SymbolRegexEscape(permitSymbol, escapeSymbols)+"]";
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(pattern);

            if (!rgx.IsMatch(e.KeyChar.ToString()) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        public static void TextChange_Numeric(TextBox sender, EventArgs e)
        {
            string pattern = "[^0-9]";
            // The class is negated, so every non-digit is removed from the whole text. A pasted
            // "12a3" becomes "123".
            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");
        }

        public static void TextChange_NumericLimitedSymbol(TextBox sender, EventArgs e, string permitSymbol, string escapeSymbols)
        {
            string pattern = "[^0-9"+SymbolRegexEscape(permitSymbol, escapeSymbols)+"]";
            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");

        }

        public static void TextChange_NumericAlphaLimitedSymbol(TextBox sender, EventArgs e, string permitSymbol, string escapeSymbols)
        {
            string pattern = "[^0-9a-zA-Z"+SymbolRegexEscape(permitSymbol, escapeSymbols)+"]";
            sender.Text = System.Text.RegularExpressions.Regex.Replace(sender.Text, pattern, "");

        }

        /// <summary>
        /// Puts a backslash before every occurrence of each character listed in escapeSymbols.
        /// Characters that are not listed are passed through unchanged. For example, symbol "\-"
        /// with escapeSymbols "-\" is reordered to "\-", then becomes "\\-", then "\\\-", which the
        /// class reads as a literal backslash and a literal dash.
        /// </summary>
        public static string SymbolRegexEscape(string symbol, string escapeSymbols)
        {
            string txt = symbol;
            // A listed backslash is escaped first, so the backslashes put before the other
            // characters are not doubled afterwards.
            escapeSymbols = new string(escapeSymbols.OrderBy(c => c != '\\').ToArray());
            for (int i = 0 ; i < escapeSymbols.Length; i++)
            {
                
                string org = escapeSymbols[i].ToString();
                string escaped = "\\" + org;

                // Replace changes every occurrence, not just the first.
                txt = txt.Replace(org, escaped);
            }
            return txt;
        }

    }
}
