/*
 * Key-binding dialog for the twelve key settings held in AppConfig. Load shows each stored string,
 * and a key pressed in a box is replaced by the text keyDisp renders, so every stored binding is
 * in keyDisp's format. OK writes all twelve boxes back and saves. The static SetKeyInit fills any
 * empty binding from a freshly constructed AppConfig, and keyDisp formats a key event as modifiers
 * followed by the key name.
 */
using System;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// キーコンフィグ画面クラス。
    /// </summary>
    public partial class FrmKeyConfig : Form
    {
        public FrmKeyConfig()
        {
            InitializeComponent();
        }

        private void FrmKeyConfig_Load(object sender, EventArgs e)
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;

            this.txtLDel.Text = appConfig.KeyLDel;
            this.txtRDel.Text = appConfig.KeyRDel;
            this.txtLZoom.Text = appConfig.KeyLZoom;
            this.txtRZoom.Text = appConfig.KeyRZoom;
            this.txtListUp.Text = appConfig.KeyListUp;
            this.txtListDown.Text = appConfig.KeyListDown;
            this.txtThmbUp.Text = appConfig.KeyThmbUp;
            this.txtThmbDown.Text = appConfig.KeyThmbDown;
            this.txtLZoomOrign.Text = appConfig.KeyLZoomOrign;
            this.txtRZoomOrign.Text = appConfig.KeyRZoomOrign;
            this.txtLDir.Text = appConfig.KeyLDir;
            this.txtRDir.Text = appConfig.KeyRDir;
        }

        /// <summary>
        /// 押されたキーを入力欄に表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            ((TextBox)sender).Text = FrmKeyConfig.keyDisp(e);
            // Stops the key's character from also being typed, so the box holds only the rendered
            // name.
            e.SuppressKeyPress = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Config cons = Config.GetInstance();
                AppConfig appConfig = cons.AppConfig;

                appConfig.KeyLDel = this.txtLDel.Text;
                appConfig.KeyRDel = this.txtRDel.Text;
                appConfig.KeyLZoom = this.txtLZoom.Text;
                appConfig.KeyRZoom = this.txtRZoom.Text;
                appConfig.KeyListUp = this.txtListUp.Text;
                appConfig.KeyListDown = this.txtListDown.Text;
                appConfig.KeyThmbUp = this.txtThmbUp.Text;
                appConfig.KeyThmbDown = this.txtThmbDown.Text;
                appConfig.KeyLZoomOrign = this.txtLZoomOrign.Text;
                appConfig.KeyRZoomOrign = this.txtRZoomOrign.Text;
                appConfig.KeyLDir = this.txtLDir.Text;
                appConfig.KeyRDir = this.txtRDir.Text;

                // Saves all bindings together, including any left unchanged.
                cons.Save();
            }
            catch (Exception ex)
            {
                string message = "エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。";
                MessageBox.Show(message);
                LogOut.WriteTrace(ex, "キーコンフィグ");
            }
        }

        /// <summary>
        /// キー入力を表示用の文字列にする（例：Ctrl+Shift+←）
        /// </summary>
        /// <param name="e">キー入力</param>
        /// <returns>表示用の文字列</returns>
        public static string keyDisp(KeyEventArgs e)
        {
            string sKey = "";
            // The modifiers always appear in the order Ctrl, Shift, Alt, whatever order they were
            // pressed in.
            if (e.Control)
            {
                sKey += "Ctrl+";
            }
            if (e.Shift)
            {
                sKey += "Shift+";
            }
            if (e.Alt)
            {
                sKey += "Alt+";
            }

            // Arrow keys become the symbols ← ↑ → ↓, so Ctrl+Shift+Left gives "Ctrl+Shift+←". A
            // lone modifier also lands here, so pressing Ctrl gives "Ctrl+ControlKey".
            switch (e.KeyCode)
            {
                case Keys.Left: sKey += "←"; break;
                case Keys.Up: sKey += "↑"; break;
                case Keys.Right: sKey += "→"; break;
                case Keys.Down: sKey += "↓"; break;
                // Other keys use the Keys enum name, such as "F5", "A" or "D1" for the 1 key.
                default: sKey += e.KeyCode.ToString(); break;
            }
            return sKey;
        }

        /// <summary>
        /// 未設定のキーに初期値を設定する
        /// </summary>
        public static void SetKeyInit()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            // The defaults are whatever a new AppConfig holds after construction.
            AppConfig initConfig = new AppConfig();

            // Only null or empty bindings are replaced, so user settings survive. The result is
            // not saved here.
            if (string.IsNullOrEmpty(appConfig.KeyLDel)) appConfig.KeyLDel = initConfig.KeyLDel;
            if (string.IsNullOrEmpty(appConfig.KeyRDel)) appConfig.KeyRDel = initConfig.KeyRDel;
            if (string.IsNullOrEmpty(appConfig.KeyLZoom)) appConfig.KeyLZoom = initConfig.KeyLZoom;
            if (string.IsNullOrEmpty(appConfig.KeyRZoom)) appConfig.KeyRZoom = initConfig.KeyRZoom;
            if (string.IsNullOrEmpty(appConfig.KeyListUp)) appConfig.KeyListUp = initConfig.KeyListUp;
            if (string.IsNullOrEmpty(appConfig.KeyListDown)) appConfig.KeyListDown = initConfig.KeyListDown;
            if (string.IsNullOrEmpty(appConfig.KeyThmbUp)) appConfig.KeyThmbUp = initConfig.KeyThmbUp;
            if (string.IsNullOrEmpty(appConfig.KeyThmbDown)) appConfig.KeyThmbDown = initConfig.KeyThmbDown;
            if (string.IsNullOrEmpty(appConfig.KeyLZoomOrign)) appConfig.KeyLZoomOrign = initConfig.KeyLZoomOrign;
            if (string.IsNullOrEmpty(appConfig.KeyRZoomOrign)) appConfig.KeyRZoomOrign = initConfig.KeyRZoomOrign;
            if (string.IsNullOrEmpty(appConfig.KeyLDir)) appConfig.KeyLDir = initConfig.KeyLDir;
            if (string.IsNullOrEmpty(appConfig.KeyRDir)) appConfig.KeyRDir = initConfig.KeyRDir;
        }
    }
}
