/*
 * A TextBox that accepts only decimal digits, plus a single '.' when IsFloat is set. Typed
 * characters are filtered in OnKeyPress and pasted text in WndProc, which drops a WM_PASTE whose
 * clipboard text fails the check.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace LazyImageDiff
{
    class TextBoxNumeric:TextBox
    {
        /// <summary>
        /// 貼り付けのメッセージ番号
        /// </summary>
        private const int WM_PASTE = 0x0302;
        #region プロパティ
        private bool _IsFloat;
        /// <summary>
        /// .入力を許可するか
        /// </summary>
        public bool IsFloat
        {
            get { return _IsFloat; }
            set { _IsFloat = value; }
        }
        #endregion

        #region //override
        protected override void WndProc(ref Message m)
        {
            // WM_PASTEを受信した
            if (m.Msg == WM_PASTE)
            {
                // Clipboard data that is not text skips the checks and goes to the base handler.
                IDataObject data = Clipboard.GetDataObject();
                
                // クリップボード内のデータがテキストか調べる
                if (data.GetDataPresent(DataFormats.Text))
                {
                    // With IsFloat, "12.5" and "." pass the pattern and "1.2" is refused if Text
                    // already has '.'. Without IsFloat, "12" passes while "" and "1.5" fail.
                    string sData = (string)data.GetData(DataFormats.Text);

                    // 半角数字か調べる（小数点はIsFloatの時、Text中と合わせて一つまで）
                    if (!Regex.IsMatch(sData, IsFloat ? "^\\d*\\.?\\d*$" : "^\\d+$")
                        || (sData.IndexOf('.') >= 0 && Text.IndexOf('.') >= 0))
                    {
                        // Returning without calling base discards the paste.
                        return;
                    }
                }
            }

            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if(IsFloat)
            {
                // Backspace is always allowed so text can be deleted; any other character outside
                // the set is marked Handled and not inserted.
                if(Char.IsDigit(e.KeyChar) 
                    || e.KeyChar==Convert.ToChar(Keys.Back)
                    || e.KeyChar == '.')
                {   //数字か小数点ならOK
                    // The check looks at the whole Text, so a second '.' is refused.
                    if (e.KeyChar == '.' && Text.IndexOf('.') >= 0)
                    {   //既にText中に小数点があるかどうか
                        e.Handled = true;
                    }
                }
                else
                {   //半角数字以外は入力させないようにする
                    e.Handled = true;
                }
            }
            else
            {
                if (!Char.IsDigit(e.KeyChar)
                    && e.KeyChar != Convert.ToChar(Keys.Back))
                {   //半角数字以外は入力させないようにする
                    e.Handled = true;
                }
            }

            //ベースのイベントを呼び出す
            base.OnKeyPress(e);

        }
        #endregion

    }
}
