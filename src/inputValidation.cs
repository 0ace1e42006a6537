/*
 * Static validators for the address, port, host name and login fields of settings screens. The
 * format checks return false and write a message id through the ref parameter. After a step fails
 * the rest are skipped, so the id names the first broken rule, and messageId is left untouched on
 * success. The …Limited checks return only a bool and expect text the format checks already
 * accepted, since they call int.Parse and IPAddress.Parse directly and would throw otherwise. They
 * reject network, broadcast, loopback and clashing addresses using calcNetworkAddress and
 * calcBroadcastAddress. Several checks also read limits and lists from Settings.Default.
 */
using System;
using System.Net;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using NetworkMoniteringnitWellatia7.Properties;

namespace NetworkMoniteringnitWellatia7
{
  public static class inputValidation
  {
    #region カメラ接続設定
    /// <summary>
    /// Empty text and text IPAddress.Parse rejects give the same id. A null string throws at Equals
    /// before either check.
    /// </summary>
    public static bool validateCameraIpFormat(string ipFormatString, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (ipFormatString.Equals(""))
      {
        messageId = "AS003E006";
        retval = false;
      }

      #region チェック時のメッセージにする
      //サブネット書式チェック
      if (retval)
      {
        try
        {
          // Only whether Parse throws matters; the parsed value is discarded. Any text Parse
          // accepts passes, including IPv6 forms.
          IPAddress.Parse(ipFormatString);
        }
        catch
        {
          //書式不正
          messageId = "AS003E006";
          retval = false;
        }
      }
      #endregion

      return retval;
    }

    /// <summary>
    /// Accepts 1–65535: "0" fails the range, "65535" passes, and "99999999999" fails int.TryParse.
    /// </summary>
    public static bool validateCameraPortValue(string port, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (port.Equals(""))
      {
        messageId = "AS003E006";
        retval = false;
      }

      //数値チェック
      if (retval)
      {
        // The digits-only check runs before the conversion, so text such as "-1" or "8a" is
        // rejected here; a run of digits beyond int fails the conversion below.
        Regex rg = new Regex("^\\d+$");
        if (!rg.IsMatch(port))
        {
          messageId = "AS003E006";
          retval = false;
        }
      }

      //レンジチェック
      if (retval)
      {
        int value;
        if (!int.TryParse(port, out value) || value < 1 || 65535 < value)
        {
          messageId = "AS003E006";
          retval = false;
        }
      }

      return retval;
    }

    public static bool validateMulticastIpFormat(string ipFormatString, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (ipFormatString.Equals(""))
      {
        messageId = "AS003E006";
        retval = false;
      }

      #region チェック時のメッセージにする
      //サブネット書式チェック
      if (retval)
      {
        try
        {
          IPAddress.Parse(ipFormatString);
        }
        catch
        {
          //書式不正
          messageId = "AS003E006";
          retval = false;
        }
      }
      #endregion

      //Class D チェック
      if (retval)
      {
        int val3;
        // An address in another form, such as IPv6, has no leading decimal part and fails here.
        if (!int.TryParse(ipFormatString.Split('.')[0], out val3) || val3 < 224 || 239 < val3)
        {
          messageId = "AS003E006";
          retval = false;
        }
      }


      return retval;
    }

    /// <summary>
    /// Unlike the camera port, 0 is allowed here: the range is 0–65535.
    /// </summary>
    public static bool validateMulticastPortValue(string port, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (port.Equals(""))
      {
        messageId = "AS003E006";
        retval = false;
      }

      //数値チェック
      if (retval)
      {
        Regex rg = new Regex("^\\d+$");
        if (!rg.IsMatch(port))
        {
          messageId = "AS003E006";
          retval = false;
        }
      }

      //レンジチェック
      if (retval)
      {
        int value;
        if (!int.TryParse(port, out value) || value < 0 || 65535 < value)
        {
          messageId = "AS003E006";
          retval = false;
        }
      }

      return retval;
    }
    #endregion

    #region 入力チェックテキストボックスで制御可能
    #region IPv4 ChangedIP
    /// <summary>
    /// The general address format check, also reused by validateNtpIpFormat and validateDnsFormat,
    /// so they report the same id.
    /// </summary>
    public static bool validateIpFormat(string ipFormatString, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (ipFormatString.Equals(""))
      {
        messageId = "AS002E001";
        retval = false;
      }

      #region チェック時のメッセージにする
      //サブネット書式チェック
      if (retval)
      {
        try
        {
          IPAddress.Parse(ipFormatString);
        }
        catch
        {
          //書式不正
          messageId = "AS002E001";
          retval = false;
        }
      }
      #endregion

      return retval;
    }

    /// <summary>
    /// Checks length against Settings.Default.DomainMaxLength, then that every character is
    /// alphanumeric or in permitSymbol. The class uses *, so an empty string passes both checks.
    /// </summary>
    public static bool validateDomainAddress(string cameraHostFormatString, string permitSymbol, ref string messageId)
    {
      bool retval = true;

      //ホスト名文字数
      if (Settings.Default.DomainMaxLength < cameraHostFormatString.Length)
      {
        messageId = "AS002E001";
        retval = false;
      }

      //ホスト名記号チェック
      if (retval)
      {
        // permitSymbol goes through SymbolRegexEscape with the escape list from settings before it
        // is placed inside the bracket class.
        string regexString = "^[0-9a-zA-Z" + LimitedInputText.SymbolRegexEscape(permitSymbol, Settings.Default.RegexEscapeWords) + "]*$";
        Regex rg = new Regex(regexString);
        if (!rg.Match(cameraHostFormatString).Success)
        {
          messageId = "AS002E001";
          retval = false;
        }
      }

      return retval;
    }

    /// <summary>
    /// Empty text passes. Otherwise the text must be at least two dot-separated labels with no
    /// trailing dot, each label 1–63 characters, starting and ending alphanumeric, with '-' or '_'
    /// allowed inside. "cam.local" passes; "cam", "-a.b" and "a..b" fail.
    /// </summary>
    public static bool validateDomainAddressFormat(string hostFormatString, ref string messageId)
    {
      bool retval = true;

      if (!hostFormatString.Equals(""))
      {
        //フォーマットチェック
        if (retval)
        {
          //文字列チェック
          Regex rg = new Regex(@"^([0-9a-zA-Z]\.|[0-9a-zA-Z][0-9a-zA-Z\-_]{0,61}[0-9a-zA-Z]\.)+([0-9a-zA-Z]|[0-9a-zA-Z][0-9a-zA-Z\-_]{0,61}[0-9a-zA-Z])$");

          

          if (!rg.Match(hostFormatString).Success)
          {
            //記号エラー
            messageId = "AS002E001";
            retval = false;
          }
        }
      }

      return retval;
    }

    /// <summary>
    /// An empty value means the field is optional and passes; otherwise the result and message id
    /// come from validateIpFormat.
    /// </summary>
    public static bool validateNtpIpFormat(string ntpFormatString, ref string messageId)
    {
      bool retval = true;

      if (!ntpFormatString.Equals(""))
      {
        //フォーマットチェック
        if (retval)
        {
          retval = validateIpFormat(ntpFormatString, ref messageId);
        }

        //ホスト名は認めない
      }

      return retval;
    }

    /// <summary>
    /// Same optional-field rule as validateNtpIpFormat.
    /// </summary>
    public static bool validateDnsFormat(string dnsFormatString, ref string messageId)
    {
      bool retval = true;

      if (!dnsFormatString.Equals(""))
      {
        //フォーマットチェック
          if (retval)
          {
            retval = validateIpFormat(dnsFormatString, ref messageId);
          }
      }

      return retval;
    }
    #endregion

    #region IPv4 Limited
    private static string[] calcNetworkAddress(string ip, string subnetmask)
    {
      string[] IpArray = ip.Split('.');
      string[] SubnetArray = subnetmask.Split('.');

      string[] retval = { "", "", "", "" };

      //Network Address
      for (int ii = 0; ii < IpArray.Length; ii++)
      {
        retval[ii] = string.Format("{0}", int.Parse(IpArray[ii]) & int.Parse(SubnetArray[ii]));
      }

      return retval;
    }

    private static string[] calcBroadcastAddress(string ip, string subnetmask, string network)
    {
      string[] IpArray = ip.Split('.');
      string[] SubnetArray = subnetmask.Split('.'); 
      string[] NetworkArray = network.Split('.');

      string[] retval = { "", "", "", "" };

      //Network Address
      for (int ii = 0; ii < IpArray.Length; ii++)
      {
        if (SubnetArray[ii].Equals("255"))
        {
          retval[ii] = NetworkArray[ii];
        }
        else
        {
          string ipStr = Convert.ToString(int.Parse(IpArray[ii]), 2).PadLeft(8, '0');
          string subnetStr = Convert.ToString(int.Parse(SubnetArray[ii]), 2).PadLeft(8, '0');
          string bStr = "";
          for (int jj = 0; jj < subnetStr.Length; jj++)
          {
            if (subnetStr[jj].Equals('1'))
            {
              // ANDing an ip bit with a mask bit of 1 just keeps the ip bit.
              bStr += (int.Parse(ipStr[jj].ToString()) & int.Parse(subnetStr[jj].ToString())).ToString();
            }
            else
            {
              bStr += "1";
            }
          }
          retval[ii] = Convert.ToInt32(bStr, 2).ToString();
        }
      }

      return retval;
    }

    public static bool validateIpLimited(string ip, string subnetmask, List<CameraInfo> cameraInfo, string aileIp, string gatewayIp, bool isCamera)
    {
      bool retVal = true;

      string[] NetworkArray = calcNetworkAddress(ip, subnetmask);
      string[] BroadcastArray = calcBroadcastAddress(ip, subnetmask, string.Join(".", NetworkArray));

      #region ネットワークアドレス
      if (ip.Equals(string.Join(".", NetworkArray)))
      {
        return false;
      }
      #endregion

      #region Broadcastアドレス
      if (ip.Equals(string.Join(".", BroadcastArray)))
      {
        return false;
      }
      #endregion

      #region ABCクラス+ループバックアドレス
      // Rejects first octets of 224 and above. 127.x passes this test and is caught by the
      // loopback check below.
      int val = int.Parse(ip.Split('.')[0]);
      if (223 < val)
      {
        return false;
      }
      #endregion
      #region ループバックアドレス
      if (IPAddress.IsLoopback(IPAddress.Parse(ip)))
      {
        return false;
      }
      #endregion

      #region 0.0.0.0
      if (Settings.Default.All0IpAddress.Equals(ip))
      {
        return false;
      }
      #endregion

      // A camera address may not equal aileIp or the gateway. Any other device's address may not
      // equal a configured camera Host.
      if (isCamera)
      {
        #region AGIのIP制限
        if (aileIp.Equals(ip))
        {
          return false;
        }
        #endregion

        #region GWIP
        if (gatewayIp.Equals(ip))
        {
          return false;
        }
        #endregion
      }
      else
      {
        #region Cameraと重複しないように制限
        for (int ii = 0; ii < cameraInfo.Count; ii++)
        {
          if (cameraInfo[ii].Host.Equals(ip))
          {
            return false;
          }
        }
        #endregion
      }

      #region 無効になっているIPの制限
      if (Settings.Default.ForbiddenIPAddress.Contains(ip))
      {
        retVal = false;
      }
      #endregion

      return retVal;
    }

    public static bool validateSubnetmaskLimited(string subnetmask)
    {
      bool retVal = true;

      string[] SubnetArray = subnetmask.Split('.');

      string SubnetBinaryString = "";
      for (int ii = 0; ii < SubnetArray.Length; ii++)
      {
        SubnetBinaryString += Convert.ToString(int.Parse(SubnetArray[ii]), 2).PadLeft(8, '0');
      }

      #region ビットの順序が正しくないものを破棄
      Regex rgx = new Regex("01");
      if (rgx.IsMatch(SubnetBinaryString))
      {
        return false;
      }
      #endregion

      #region 0.0.0.0
      if (Settings.Default.All0IpAddress.Equals(subnetmask))
      {
        return false;
      }
      #endregion

      #region 無効になっているIPの制限
      if (Settings.Default.ForbiddenSubnetmaskAddress.Contains(subnetmask))
      {
        retVal = false;
      }
      #endregion

      return retVal;
    }

    /// <summary>
    /// The gateway must not be its subnet's network or broadcast address, must not have a first
    /// octet above 223 or be loopback, and must share ip's network. It must also differ from ip,
    /// not match the all-zero setting, and not equal any camera Host.
    /// </summary>
    public static bool validateGatewayLimited(string ip, string gateway, string subnetmask, List<CameraInfo> cameraInfo, string aileIp, bool isCamera)
    {
      bool retVal = true;

      string[] GatewayNetworkArray = calcNetworkAddress(gateway, subnetmask);
      string[] GatewayBroadcastArray = calcBroadcastAddress(gateway, subnetmask, string.Join(".", GatewayNetworkArray));

      #region GWのネットワークアドレス
      if (gateway.Equals(string.Join(".", GatewayNetworkArray)))
      {
        return false;
      }
      #endregion

      #region GWのBroadcastアドレス
      if (gateway.Equals(string.Join(".", GatewayBroadcastArray)))
      {
        return false;
      }
      #endregion

      #region ABCクラス+ループバックアドレス
      int val = int.Parse(gateway.Split('.')[0]);
      if (223 < val)
      {
        return false;
      }
      #endregion
      #region ループバックアドレス
      if (IPAddress.IsLoopback(IPAddress.Parse(gateway)))
      {
        return false;
      }
      #endregion

      #region 所属しているネットワークアドレスであること
      string[] AddressArray = calcNetworkAddress(ip, subnetmask);
      if (!string.Join(",", GatewayNetworkArray).Equals(string.Join(",", AddressArray)))
      {
        return false;
      }
      #endregion

      #region IPと同一はNG
      if (gateway.Equals(ip))
      {
        return false;
      }
      #endregion

      if (isCamera)
      {
        #region AGIのIP制限
        if (aileIp.Equals(ip))
        {
          return false;
        }
        #endregion
      }

      #region 0.0.0.0
      if (Settings.Default.All0IpAddress.Equals(gateway))
      {
        return false;
      }
      #endregion

      #region Cameraと重複しないように制限
      for (int ii = 0; ii < cameraInfo.Count; ii++)
      {
        if (cameraInfo[ii].Host.Equals(gateway))
        {
          return false;
        }
      }
      #endregion
      
      return retVal;
    }

    /// <summary>
    /// Empty passes as an unset field. Otherwise the first octet must be 223 or lower, the address
    /// must not be loopback, and it must not match the all-zero setting.
    /// </summary>
    public static bool validateNtpLimited(string ntp)
    {
      bool retVal = true;

      if (!ntp.Equals(""))
      {
        #region ABCクラス+ループバックアドレス
        int val = int.Parse(ntp.Split('.')[0]);
        if (223 < val)
        {
          return false;
        }
        #endregion
        #region ループバックアドレス
        if (IPAddress.IsLoopback(IPAddress.Parse(ntp)))
        {
          return false;
        }
        #endregion

        #region 0.0.0.0
        if (Settings.Default.All0IpAddress.Equals(ntp))
        {
          return false;
        }
        #endregion
      }

      return retVal;
    }

    /// <summary>
    /// Same rules as validateNtpLimited.
    /// </summary>
    public static bool validateDnsLimited(string dns)
    {
      bool retVal = true;

      if (!dns.Equals(""))
      {
        #region ABCクラス+ループバックアドレス
        int val = int.Parse(dns.Split('.')[0]);
        if (223 < val)
        {
          return false;
        }
        #endregion
        #region ループバックアドレス
        if (IPAddress.IsLoopback(IPAddress.Parse(dns)))
        {
          return false;
        }
        #endregion

        #region 0.0.0.0
        if (Settings.Default.All0IpAddress.Equals(dns))
        {
          return false;
        }
        #endregion
      }

      return retVal;
    }
    #endregion

    #region Port Value
    /// <summary>
    /// After the same empty, digits and 1–65535 checks as the camera port, the port is looked up in
    /// Settings.Default.AppForbiddenPort. A hit reports its own message id.
    /// </summary>
    public static bool validatePortValue(string port, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (port.Equals(""))
      {
        messageId = "AS002E001";
        retval = false;
      }

      //数値チェック
      if (retval)
      {
        Regex rg = new Regex("^\\d+$");
        if (!rg.IsMatch(port))
        {
          messageId = "AS002E001";
          retval = false;
        }
      }

      //レンジチェック
      if (retval)
      {
        int value;
        if (!int.TryParse(port, out value) || value < 1 || 65535 < value)
        {
          messageId = "AS002E001";
          retval = false;
        }
      }

      #region 禁止されているポート
      if(retval)
      {
        if (Settings.Default.AppForbiddenPort.Contains(port))
        {
          messageId = "AS002E012";
          retval = false;
        }
      }
      #endregion

      return retval;
    }
    #endregion

    #region サブネットマスク
    /// <summary>
    /// Format only; contiguity and the forbidden masks are checked by validateSubnetmaskLimited.
    /// </summary>
    public static bool validateSubnetmaskFormat(string ipFormatString, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (ipFormatString.Equals(""))
      {
        messageId = "AS002E001";
        retval = false;
      }

      #region チェック時のメッセージにする
      //サブネット書式チェック
      if (retval)
      {
        try
        {
          IPAddress.Parse(ipFormatString);
        }
        catch
        {
          //書式不正
          messageId = "AS002E001";
          retval = false;
        }
      }
      #endregion

      return retval;
    }
    #endregion

    #region ゲートウェイ
    public static bool validateGatewayFormat(string ipFormatString, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (ipFormatString.Equals(""))
      {
        messageId = "AS002E001";
        retval = false;
      }

      #region チェック時のメッセージにする
      //サブネット書式チェック
      if (retval)
      {
        try
        {
          IPAddress.Parse(ipFormatString);
        }
        catch
        {
          //書式不正
          messageId = "AS002E001";
          retval = false;
        }
      }
      #endregion

      return retval;
    }
    #endregion

    #region 管理者パスワード
    /// <summary>
    /// The pattern is unanchored, so the text passes once it contains five consecutive digits
    /// anywhere: "ab12345" passes and "1234x" fails.
    /// </summary>
    public static bool validateManagementPassword(string passwd, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (passwd.Equals(""))
      {
        messageId = "AS002E010";
        retval = false;
      }

      //複雑度のチェック
      if (retval)
      {
        Regex rg = new Regex("\\d{5}");
        if (!rg.IsMatch(passwd))
        {
          messageId = "AS002E011";
          retval = false;
        }
      }

      return retval;
    }
    #endregion

    #region カメラパスワード
    /// <summary>
    /// Allows alphanumerics plus the escaped symbol set, and returns as soon as a character falls
    /// outside it. "user_1" passes only when '_' is in symbol.
    /// </summary>
    public static bool validateCameraUserName(string userName, string symbol, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (userName.Equals(""))
      {
        retval = false;
        messageId = "AS003E004";
      }

      //Ascii + symbol
      if (retval)
      {
        string symbolString = LimitedInputText.SymbolRegexEscape(symbol, Settings.Default.RegexEscapeWords);
        string regexString = "^[0-9a-zA-Z" + symbolString + "]+$";
        Regex rg = new Regex(regexString);
        if (!rg.IsMatch(userName))
        {
          messageId = "AS003E024";

          return false;
        }
      }

      return retval;
    }

    public static bool validateCameraPassword(string password, string symbol, ref string messageId)
    {
      bool retval = true;

      // Passwords follow exactly the user-name rules and report the user-name message ids.
      retval = inputValidation.validateCameraUserName(password, symbol, ref messageId);

      return retval;
    }
    #endregion

    #region ログイン
    /// <summary>
    /// range[0] and range[1] are inclusive minimum and maximum lengths. With {4, 16}, "abc" fails
    /// and "abcd" passes.
    /// </summary>
    public static bool validateUserName(string userName, int[] range, string symbol, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (userName.Equals(string.Empty))
      {
        retval = false;
        messageId = "AS005E001";
      }

      //文字数チェック
      if (retval)
      {
        if (userName.Length < range[0] || range[1] < userName.Length)
        {
          retval = false;
          messageId = "AS005E002";
        }
      }

      //Symbolチェック
      if (retval)
      {
        string symbolString = LimitedInputText.SymbolRegexEscape(symbol, Settings.Default.RegexEscapeWords);
        string regexString = "^[0-9a-zA-Z" + symbolString + "]+$";
        Regex rg = new Regex(regexString);
        if (!rg.IsMatch(userName))
        {
          retval = false;
          messageId = "AS005E003";
        }
      }

      return retval;
    }

    /// <summary>
    /// Rules run in order: empty, length, characters, then a case-sensitive comparison with
    /// conf_passwd. The confirmation is compared only after passwd passes every other rule.
    /// </summary>
    public static bool validatePassword(string passwd, string conf_passwd, int[] range, string symbol, ref string messageId)
    {
      bool retval = true;

      //空白チェック
      if (passwd.Equals(string.Empty))
      {
        retval = false;
        messageId = "AS005E004";
      }

      //文字数チェック
      if (retval)
      {
        if (passwd.Length < range[0] || range[1] < passwd.Length)
        {
          retval = false;
          messageId = "AS005E005";
        }
      }

      //Symbolチェック
      if (retval)
      {
        string symbolString = LimitedInputText.SymbolRegexEscape(symbol, Settings.Default.RegexEscapeWords);
        string regexString = "^[0-9a-zA-Z" + symbolString + "]+$";
        Regex rg = new Regex(regexString);
        if (!rg.IsMatch(passwd))
        {
          retval = false;
          messageId = "AS005E006";
        }
      }
      
      //一致
      if (retval)
      {
        if (!passwd.Equals(conf_passwd))
        {
          retval = false;
          messageId = "AS005E007";
        }
      }

      return retval;
    }
    #endregion
    #endregion
  }
}
