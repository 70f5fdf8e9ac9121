/*
 * A TextBox that accepts only digits, or, with IsFloat set, digits and a single decimal point. It
 * filters both typed characters and pasted text.
 */
using System;
using System.Windows.Forms;

namespace TestImageSearch
{
    class TextBoxNumeric : System.Windows.Forms.TextBox
    {

        /// <summary>
        /// The Windows message that tells an edit control to paste clipboard text.
        /// </summary>
        private const int WM_PASTE = 0x0302;

        private bool _IsFloat;
        public bool IsFloat
        {
            get { return _IsFloat; }
            set { _IsFloat = value; }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                IDataObject d = Clipboard.GetDataObject();
                if (d.GetDataPresent(DataFormats.Text))
                {
                    string text = (string)d.GetData(DataFormats.Text);
                    System.Text.RegularExpressions.Regex r =
                        new System.Text.RegularExpressions.Regex(IsFloat ? @"^\d*\.?\d*$" : @"^\d+$");

                    //小数点は IsFloat の時、Text 中と合わせて一つまで
                    if (!r.IsMatch(text) || (text.IndexOf('.') >= 0 && Text.IndexOf('.') >= 0))
                    {
                        // Returning without calling base drops the whole paste: "12a" is refused,
                        // and with IsFloat "0.5" is refused when Text already holds "1.2".
                        return;
                    }
                }
            }

            // Non-text clipboard data and all other messages pass through unchanged.
            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (IsFloat)
            {
                if (char.IsDigit(e.KeyChar) || e.KeyChar == '\b' || e.KeyChar == '.')
                {
                    if (e.KeyChar == '.' && Text.IndexOf('.') >= 0)
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    //数字とバックスペース以外の時は、イベントをキャンセルする
                    e.Handled = true;
                }
            }
            else
            {
                if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                {
                    //数字とバックスペース以外の時は、イベントをキャンセルする
                    e.Handled = true;
                }
            }
            // Called even when Handled is true, so KeyPress handlers still run; Handled only stops
            // the character from being inserted.
            base.OnKeyPress(e);
        }
    }
}
