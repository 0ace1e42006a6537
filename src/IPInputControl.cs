/*
 * A four-box dotted-address entry control: each box holds at most three characters, keystrokes are
 * filtered to digits and Backspace, and a '.', a box already holding two characters, or Left/Right
 * at a box edge moves focus between boxes through SelectNextControl in tab order. Reading joins
 * the four boxes with dots after passing each through a UtilString trimming helper. Writing splits
 * a string on dots into the boxes through the IPText array. The getters and ClearText use the box
 * fields directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
	public class IPInputControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Null until the constructor fills it after InitializeComponent, so SetIPAddressFromString
		/// depends on construction having finished.
		/// </summary>
		private TextBox[] IPText = null;

		public IPInputControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The index order here must match the box order, because SetIPAddressFromString copies
			// octet i into IPText[i].
			IPText = new TextBox[4];
			IPText[0] = IPTxtBox0;
			IPText[1] = IPTxtBox1;
			IPText[2] = IPTxtBox2;
			IPText[3] = IPTxtBox3;
		}

		public string GetAddressValue()
    {
      string retval = "";

      if (IPTxtBox0.Text != ""
          || IPTxtBox1.Text != ""
          || IPTxtBox2.Text != ""
          || IPTxtBox3.Text != "")
      {
        retval = UtilString.TrimHeadZeroString(IPTxtBox0.Text) + "." + UtilString.TrimHeadZeroString(IPTxtBox1.Text)
                + "." + UtilString.TrimHeadZeroString(IPTxtBox2.Text) + "." + UtilString.TrimHeadZeroString(IPTxtBox3.Text);
      }

      return retval;
    }

    /// <summary>
    /// Same all-empty rule as GetAddressValue, but each box goes through TrimHeadZeroStringNtp
    /// instead.
    /// </summary>
    public string GetNtpAddressValue()
    {
      string retval = "";

      if (IPTxtBox0.Text != ""
          || IPTxtBox1.Text != ""
          || IPTxtBox2.Text != ""
          || IPTxtBox3.Text != "")
      {
        retval = UtilString.TrimHeadZeroStringNtp(IPTxtBox0.Text) + "." + UtilString.TrimHeadZeroStringNtp(IPTxtBox1.Text)
                + "." + UtilString.TrimHeadZeroStringNtp(IPTxtBox2.Text) + "." + UtilString.TrimHeadZeroStringNtp(IPTxtBox3.Text);
      }

      return retval;
    }

    /// <summary>
    /// Exactly four dot-separated parts are copied verbatim, with no trimming or digit check. Any
    /// other count clears every box, so "10.0.1" or "" empties the control. A null ip throws at
    /// Split.
    /// </summary>
    public void SetIPAddressFromString(string ip)
    {
      // Each assignment raises TextChanged, so copied text still reaches TextChange_Numeric.
      string[] IpArray = ip.Split('.');

      if (IpArray.Length != 4)
      {
        for (int ii = 0; ii < IPText.Length; ii++)
        {
          IPText[ii].Text = "";
        }
      }
      else
      {
        for (int ii = 0; ii < IPText.Length; ii++)
        {
          IPText[ii].Text = IpArray[ii];
        }
      }
    }

		/// <summary>
		/// The four TextChanged handlers share one routine, so text that arrives without a
		/// keystroke, such as pasted or assigned text, is still handed to it.
		/// </summary>
		private void IPTxtBox0_TextChanged(object sender, System.EventArgs e)
		{
			LimitedInputText.TextChange_Numeric((System.Windows.Forms.TextBox)sender, e);
		}

		private void IPTxtBox1_TextChanged(object sender, System.EventArgs e)
		{
			LimitedInputText.TextChange_Numeric((System.Windows.Forms.TextBox)sender, e);
		}

		private void IPTxtBox2_TextChanged(object sender, System.EventArgs e)
		{
			LimitedInputText.TextChange_Numeric((System.Windows.Forms.TextBox)sender, e);
		}

		private void IPTxtBox3_TextChanged(object sender, System.EventArgs e)
		{
			LimitedInputText.TextChange_Numeric((System.Windows.Forms.TextBox)sender, e);
		}

    public void ClearText()
    {
      IPTxtBox0.Text = "";
      IPTxtBox1.Text = "";
      IPTxtBox2.Text = "";
      IPTxtBox3.Text = "";
    }

    #region クソ挙動修正
    /// <summary>
		/// 数値のみのテキストフィールドであることを保証する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void KeyPress_NumericOnlyInput(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// キャストして Text プロパティを使えるようにする。
			TextBox tc = (TextBox)sender;

			// 疑似Tab処理
			if((e.KeyChar == '.') || (tc.Text.Length == 2 && tc.SelectionLength == 0))
			{
				// A '.' key, or any key while the box holds two characters and none is selected,
				// moves focus to the next box. A key typed over a selection stays in this box.
				// Backspace never moves focus.
				if(e.KeyChar != (char)Keys.Back)
				{
					// Forward, tab stops only, no nesting and no wrap. From the last box the call
					// finds no next stop inside this control and focus stays put.
					this.SelectNextControl(this.ActiveControl, true, true, false, false);
				}
			}

			// 押されたキーが 0～9 でない場合は、イベントをキャンセルする
			if( ((e.KeyChar < '0') || ('9' < e.KeyChar)) && e.KeyChar != (char)Keys.Back)
			{
				// Dropping the character keeps everything but 0–9 and Backspace out of the box,
				// including the '.' that just moved focus.
				e.Handled = true;
			}
		}

    private void IPTxtBox0_KeyPress(object sender, KeyPressEventArgs e)
    {
      KeyPress_NumericOnlyInput(sender, e);
    }

    private void IPTxtBox1_KeyPress(object sender, KeyPressEventArgs e)
    {
      KeyPress_NumericOnlyInput(sender, e);
    }

    private void IPTxtBox2_KeyPress(object sender, KeyPressEventArgs e)
    {
      KeyPress_NumericOnlyInput(sender, e);
    }

    private void IPTxtBox3_KeyPress(object sender, KeyPressEventArgs e)
    {
      KeyPress_NumericOnlyInput(sender, e);
    }
    
    /// <summary>
    /// Enterで全選択
    /// </summary>
    /// <param name="sender"></param>
    private void Enter_TextSelectAll(System.Windows.Forms.TextBox sender)
    {
      // Selecting all on entry makes typing replace the old value. With a selection present, the
      // two-character advance in KeyPress_NumericOnlyInput does not fire.
      sender.SelectAll();
    }

    private void IPTxtBox0_Enter(object sender, EventArgs e)
    {
      Enter_TextSelectAll(IPTxtBox0);
    }

    private void IPTxtBox1_Enter(object sender, EventArgs e)
    {
      Enter_TextSelectAll(IPTxtBox1);
    }

    private void IPTxtBox2_Enter(object sender, EventArgs e)
    {
      Enter_TextSelectAll(IPTxtBox2);
    }

    private void IPTxtBox3_Enter(object sender, EventArgs e)
    {
      Enter_TextSelectAll(IPTxtBox3);
    }
    
    /// <summary>
    /// 左右でTextBoxを行き来出来るように対策(Left/Rightで常にnextFocus[終端はFocusへ、行頭はBackFocus]になる挙動への修正)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IPTxtBox0_KeyDown(object sender, KeyEventArgs e)
    {
      focusMove(sender, e);
    }

    private void IPTxtBox1_KeyDown(object sender, KeyEventArgs e)
    {
      focusMove(sender, e);
    }

    private void IPTxtBox2_KeyDown(object sender, KeyEventArgs e)
    {
      focusMove(sender, e);
    }

    private void IPTxtBox3_KeyDown(object sender, KeyEventArgs e)
    {
      focusMove(sender, e);
    }

    /// <summary>
    /// 左右でTextBoxを行き来出来るように対策(Left/Rightで常にnextFocus[終端はFocusへ、行頭はBackFocus]になる挙動への修正)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void focusMove(object sender, KeyEventArgs e)
    {
      TextBox tb = (TextBox)sender;
      switch (e.KeyCode)
      {
        // Left moves back only from an empty box or with the caret at position 0; elsewhere the
        // caret moves inside the box as usual.
        case Keys.Left:
          if (tb.Text.Length == 0 || tb.SelectionStart == 0)
          {
            this.SelectNextControl(this.ActiveControl, false, true, false, false);
          }
          break;
        case Keys.Right:
          // Right moves forward only from an empty box or with the caret after the last character.
          if (tb.Text.Length == 0 || tb.SelectionStart == tb.Text.Length)
          {
            this.SelectNextControl(this.ActiveControl, true, true, false, false);
          }
          break;
      }

    }
    #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

    #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label0 = new System.Windows.Forms.Label();
      this.IPTxtBox3 = new System.Windows.Forms.TextBox();
      this.IPTxtBox2 = new System.Windows.Forms.TextBox();
      this.IPTxtBox1 = new System.Windows.Forms.TextBox();
      this.IPTxtBox0 = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label2.Location = new System.Drawing.Point(249, 4);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(15, 23);
      this.label2.TabIndex = 99;
      this.label2.Text = ".";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new System.Drawing.Point(161, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(15, 23);
      this.label1.TabIndex = 99;
      this.label1.Text = ".";
      // 
      // label0
      // 
      this.label0.AutoSize = true;
      this.label0.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label0.Location = new System.Drawing.Point(73, 4);
      this.label0.Name = "label0";
      this.label0.Size = new System.Drawing.Size(15, 23);
      this.label0.TabIndex = 99;
      this.label0.Text = ".";
      // 
      // IPTxtBox3
      // 
      this.IPTxtBox3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.IPTxtBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.IPTxtBox3.Location = new System.Drawing.Point(264, 0);
      this.IPTxtBox3.MaxLength = 3;
      this.IPTxtBox3.Name = "IPTxtBox3";
      this.IPTxtBox3.Size = new System.Drawing.Size(73, 25);
      this.IPTxtBox3.TabIndex = 4;
      this.IPTxtBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.IPTxtBox3.TextChanged += new System.EventHandler(this.IPTxtBox3_TextChanged);
      this.IPTxtBox3.Enter += new System.EventHandler(this.IPTxtBox3_Enter);
      this.IPTxtBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IPTxtBox3_KeyDown);
      this.IPTxtBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTxtBox3_KeyPress);
      // 
      // IPTxtBox2
      // 
      this.IPTxtBox2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.IPTxtBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.IPTxtBox2.Location = new System.Drawing.Point(176, 0);
      this.IPTxtBox2.MaxLength = 3;
      this.IPTxtBox2.Name = "IPTxtBox2";
      this.IPTxtBox2.Size = new System.Drawing.Size(73, 25);
      this.IPTxtBox2.TabIndex = 3;
      this.IPTxtBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.IPTxtBox2.TextChanged += new System.EventHandler(this.IPTxtBox2_TextChanged);
      this.IPTxtBox2.Enter += new System.EventHandler(this.IPTxtBox2_Enter);
      this.IPTxtBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IPTxtBox2_KeyDown);
      this.IPTxtBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTxtBox2_KeyPress);
      // 
      // IPTxtBox1
      // 
      this.IPTxtBox1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.IPTxtBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.IPTxtBox1.Location = new System.Drawing.Point(88, 0);
      this.IPTxtBox1.MaxLength = 3;
      this.IPTxtBox1.Name = "IPTxtBox1";
      this.IPTxtBox1.Size = new System.Drawing.Size(73, 25);
      this.IPTxtBox1.TabIndex = 2;
      this.IPTxtBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.IPTxtBox1.TextChanged += new System.EventHandler(this.IPTxtBox1_TextChanged);
      this.IPTxtBox1.Enter += new System.EventHandler(this.IPTxtBox1_Enter);
      this.IPTxtBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IPTxtBox1_KeyDown);
      this.IPTxtBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTxtBox1_KeyPress);
      // 
      // IPTxtBox0
      // 
      this.IPTxtBox0.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.IPTxtBox0.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.IPTxtBox0.Location = new System.Drawing.Point(0, 0);
      this.IPTxtBox0.MaxLength = 3;
      this.IPTxtBox0.Name = "IPTxtBox0";
      this.IPTxtBox0.Size = new System.Drawing.Size(73, 25);
      this.IPTxtBox0.TabIndex = 1;
      this.IPTxtBox0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.IPTxtBox0.TextChanged += new System.EventHandler(this.IPTxtBox0_TextChanged);
      this.IPTxtBox0.Enter += new System.EventHandler(this.IPTxtBox0_Enter);
      this.IPTxtBox0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IPTxtBox0_KeyDown);
      this.IPTxtBox0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPTxtBox0_KeyPress);
      // 
      // IPInputControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.IPTxtBox3);
      this.Controls.Add(this.IPTxtBox2);
      this.Controls.Add(this.IPTxtBox1);
      this.Controls.Add(this.IPTxtBox0);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label0);
      this.Name = "IPInputControl";
      this.Size = new System.Drawing.Size(341, 25);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
    #endregion

    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label0;
    private System.Windows.Forms.TextBox IPTxtBox3;
    private System.Windows.Forms.TextBox IPTxtBox2;
    private System.Windows.Forms.TextBox IPTxtBox1;
    private System.Windows.Forms.TextBox IPTxtBox0;
  }
}
