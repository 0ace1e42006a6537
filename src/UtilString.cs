/*
 * Static string helpers that strip leading zeros, return the part after the first ':' or '=', and
 * test whether text looks like a dotted four-part address. None of the methods accepts null input.
 */
using System;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 文字列処理クラス
    /// </summary>
    public static class UtilString
    {
        /// <summary>
        /// 先頭のゼロを除く
        /// </summary>
        /// <param name="data">除く対象データ</param>
        /// <returns></returns>
        public static String TrimHeadZeroString(String data)
        {
            // "0"以外のデータの場合は先頭の”０”を除く
            string trimData = data;
            // Worked cases: "007" becomes "7", "000" becomes "0" after trimming to empty, and an
            // empty input also becomes "0".
            if (!data.Equals("0"))
            {
                trimData = data.TrimStart(new Char[] { '0' });
                if (trimData.Equals(""))
                {
                    trimData = "0";
                }
            }
            return trimData;
        }


        /// <summary>
        /// NTPサーバーアドレス専用　先頭ゼロを除く
        /// </summary>
        /// <param name="data">除く対象データ</param>
        /// <returns></returns>
        public static string TrimHeadZeroStringNtp(string data)
        {
            string trimData = data;
            if (!data.Equals("0"))
            {
                trimData = data.TrimStart(new Char[] { '0' });
                // Unlike TrimHeadZeroString, an empty input stays empty here; "000" still becomes
                // "0" and "012" becomes "12".
                if (data.Length == 0)
                {
                    trimData = "";
                }
                else if (trimData.Equals(""))
                {
                    trimData = "0";
                }

            }
            return trimData;
        }
        /// <summary>
        /// :から後ろの文字列を返却
        /// </summary>
        /// <param name="data">対象文字列(key:valueの形式前提）</param>
        /// <returns></returns>
        public static string GetStringNextToColon(string data)
        {
            if (data.IndexOf(":") < 0)
                return "";
            return data.Substring(data.IndexOf(":") + 1);
        }

        /// <summary>
        /// ＝から後ろの文字列を返却
        /// </summary>
        /// <param name="data">対象文字列(key=valueの形式前提）</param>
        /// <returns></returns>
        public static string GetStringNextToEqual(string data)
        {
            // Splits at the first '=' only, so "a=b=c" gives "b=c"; with no '=', the result is
            // empty.
            if (data.IndexOf("=") < 0)
                return "";
            return data.Substring(data.IndexOf("=") + 1);
        }
        /// <summary>
        /// IPアドレスが正しい形式になっているか
        /// </summary>
        /// <param name="data">対象文字列(IP:xxx.xxx.xxx.xxx）</param>
        /// <returns></returns>
        public static bool isIpFormat(string data)
        {
            string splitString = ".";
            int splitCount = data.Length - data.Replace(splitString, "").Length;
            //"."の数が3じゃなかったら
            if (splitCount != 3)
            {
                return false;
            }
            else
            {
                //Splitメソッドで、"."区切りでそれぞれの部分で判定を行う
                foreach (string ipStr in data.Split('.'))
                {
                    // The only test applied to each part is that int.Parse succeeds, with no range
                    // check; an empty part, as in "1..2.3", or text such as "IP:1" throws and
                    // returns false.
                    try
                    {
                        //数値に変換
                        int.Parse(ipStr);
                    }
                    catch
                    {
                        return false;
                    }
                }
                return true;
            }

        }

    }
}
