/*
 * Tests the key-binding settings. It checks the text keyDisp builds for a key combination, and
 * that SetKeyInit fills only blank key settings with defaults. It checks that the key window
 * commits a captured key to AppConfig and Config.xml only through OK, and that the search window
 * and its menu react to remapped keys. Every test changes the process-wide
 * Config.GetInstance().AppConfig, so each one saves the values it touches and restores them in
 * finally. Press feeds a raw key-down message into the control's normal key path, so no real
 * keyboard input is needed.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class KeyConfigTests
    {
        /// <summary>コントロールに WM_KEYDOWN を渡す（KeyPreview を含むウィンドウの通常の経路）</summary>
        private static void Press(Control c, Keys key)
        {
            // 0x0100 is the Win32 WM_KEYDOWN message id, and the Keys value travels in wParam.
            // Reading c.Handle creates the window handle if the control does not have one yet.
            Message m = Message.Create(c.Handle, 0x0100, (IntPtr)(int)key, IntPtr.Zero);
            // ProcessKeyMessage is a non-public Control method, so it is found and called by
            // reflection; it runs the message through parent KeyPreview handling and the control's
            // key events, as a typed key would.
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { m });
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every descendant by Name, not only direct children, and takes the first
            // match. If nothing matches, indexing [0] throws; if the match is another control
            // type, the cast throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The flags are given in different orders, but the text always reads Ctrl, Shift, Alt,
        /// then the key; arrow keys show as arrow glyphs.
        /// </summary>
        [Theory]
        [InlineData(Keys.Left | Keys.Control | Keys.Shift, "Ctrl+Shift+←")]
        [InlineData(Keys.Down | Keys.Alt | Keys.Shift | Keys.Control, "Ctrl+Shift+Alt+↓")]
        [InlineData(Keys.F2 | Keys.Alt, "Alt+F2")]
        public void KeyDispWritesKeysAsTheDefaults(Keys keyData, string expected)
        {
            Assert.Equal(expected, FrmKeyConfig.keyDisp(new KeyEventArgs(keyData)));
        }

        [Fact]
        public void SetKeyInitFillsOnlyEmptyKeys()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            string listDown = appConfig.KeyListDown, lDel = appConfig.KeyLDel, rDir = appConfig.KeyRDir;
            try
            {
                // null stands for a key absent from the file and "" for a cleared key; both must
                // get defaults, while the set "F9" must survive untouched.
                appConfig.KeyListDown = null; //古い Config.xml
                appConfig.KeyLDel = "";
                appConfig.KeyRDir = "F9";
                FrmKeyConfig.SetKeyInit();
                Assert.Equal("↓", appConfig.KeyListDown);
                Assert.Equal("←", appConfig.KeyLDel);
                Assert.Equal("F9", appConfig.KeyRDir);
            }
            finally
            {
                appConfig.KeyListDown = listDown;
                appConfig.KeyLDel = lDel;
                appConfig.KeyRDir = rDir;
            }
        }

        [Fact]
        public void KeyConfigWindowSetsKeyOnOkOnly()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            string listDown = appConfig.KeyListDown;
            // Pressing OK saves Config.xml in the working directory, so its bytes are kept here
            // and written back in finally, or the file is deleted if it did not exist.
            byte[] xml = File.Exists("Config.xml") ? File.ReadAllBytes("Config.xml") : null;
            try
            {
                using (var frm = new FrmKeyConfig())
                {
                    frm.Show();
                    // Pressing F9 in the box must replace its text with the key's name rather than
                    // typing a character.
                    Press(Find<TextBox>(frm, "txtListDown"), Keys.F9);
                    Assert.Equal("F9", Find<TextBox>(frm, "txtListDown").Text);
                    Find<Button>(frm, "btnCancel").PerformClick();
                }
                // Cancel must throw away the captured key, leaving the shared setting as it was.
                Assert.Equal(listDown, appConfig.KeyListDown);

                using (var frm = new FrmKeyConfig())
                {
                    frm.Show();
                    // A new window loads its boxes from AppConfig, which proves the cancelled F9
                    // was stored nowhere.
                    Assert.Equal(listDown, Find<TextBox>(frm, "txtListDown").Text);
                    Press(Find<TextBox>(frm, "txtListDown"), Keys.F9);
                    Find<Button>(frm, "btnOK").PerformClick();
                }
                Assert.Equal("F9", appConfig.KeyListDown);
                // OK must update both the in-memory setting and the XML written to disk.
                Assert.Contains("<KeyListDown>F9</KeyListDown>", File.ReadAllText("Config.xml"));
            }
            finally
            {
                appConfig.KeyListDown = listDown;
                if (xml == null) File.Delete("Config.xml"); else File.WriteAllBytes("Config.xml", xml);
            }
        }

        [Fact]
        public void ChangedKeyMovesTheList()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            string listDown = appConfig.KeyListDown;
            try
            {
                // Assigned before the form is shown, so the key setup done at Load already sees F9
                // as the list-down key.
                appConfig.KeyListDown = "F9";
                using (var frm = new FrmLazyImageDiffSearch())
                {
                    frm.Show(); //Load で setKeyConfig()
                    DataGridView dgv = Find<DataGridView>(frm, "dgvSimSrc");
                    DataTable dt = new DataTable(); //検索結果の一覧（ID が空なら CurrentCellChanged は何もしない）
                    dt.Columns.Add("ID");
                    dt.Columns.Add("FileName");
                    dt.Rows.Add(null, "a.png");
                    dt.Rows.Add(null, "b.png");
                    dgv.DataSource = dt;
                    // The test starts on row 0, so one list-down press should move the current
                    // cell to row 1.
                    dgv.CurrentCell = dgv.Rows[0].Cells["colFileName"];

                    Press(dgv, Keys.F9);
                    Assert.Equal(1, dgv.CurrentCell.RowIndex);
                }
            }
            finally
            {
                appConfig.KeyListDown = listDown;
            }
        }

        [Fact]
        public void KeysAndMenuBeforeSearchDoNothing()
        {
            AppConfig appConfig = Config.GetInstance().AppConfig;
            // With no search run yet, the grid has no rows, so none of the keys or the menu may
            // set a current cell.
            string lDir = appConfig.KeyLDir, rDir = appConfig.KeyRDir, thmbUp = appConfig.KeyThmbUp, thmbDown = appConfig.KeyThmbDown;
            try
            {
                //修飾キーは送れないので、フォルダ表示と類似上下を単独のキーにする
                appConfig.KeyLDir = "F5";
                appConfig.KeyRDir = "F6";
                appConfig.KeyThmbUp = "F7";
                appConfig.KeyThmbDown = "F8";
                using (var frm = new FrmLazyImageDiffSearch())
                {
                    frm.Show();
                    DataGridView dgv = Find<DataGridView>(frm, "dgvSimSrc");
                    foreach (Keys key in new[] { Keys.Up, Keys.Down, Keys.F5, Keys.F6, Keys.F7, Keys.F8 })
                    {
                        Press(dgv, key);
                    }
                    //比較元画像の右クリックメニュー
                    PictureBox picLeft = Find<PictureBox>(frm, "picLeft");
                    // Opening the left image's context menu before any search must not select
                    // anything either; the assert below checks this while the menu is open.
                    picLeft.ContextMenuStrip.Show(picLeft, System.Drawing.Point.Empty);
                    Assert.Null(dgv.CurrentCell);
                    picLeft.ContextMenuStrip.Close();
                }
            }
            finally
            {
                appConfig.KeyLDir = lDir;
                appConfig.KeyRDir = rDir;
                appConfig.KeyThmbUp = thmbUp;
                appConfig.KeyThmbDown = thmbDown;
            }
        }
    }
}
