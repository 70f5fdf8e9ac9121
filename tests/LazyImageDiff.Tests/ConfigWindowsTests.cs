/*
 * Exercises the settings, exclusion-list, failed-list and about windows in-process: each test
 * shows a form, finds its controls by name through Find, clicks buttons with PerformClick, and
 * then checks the AppConfig held by the Config singleton and the Config.xml it saves. That
 * AppConfig is process-wide state. Tests that change it first copy the old values, then put them
 * back and save again in a finally block, so later tests and runs see the same settings. One test
 * answers a modal message with a WinForms Timer that closes every other open form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class ConfigWindowsTests
    {
        /// <summary>
        /// Searches all nested controls by name and casts the first hit, so a wrong name throws
        /// IndexOutOfRangeException and a wrong type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Loads known priority items and preview mode 1 into AppConfig, checks the form shows
        /// them, edits every kind of control, presses OK, and checks both AppConfig and the saved
        /// file.
        /// </summary>
        [Fact]
        public void ConfigOkWritesControlsAndSaves()
        {
            AppConfig app = Config.GetInstance().AppConfig;
            // Every value the test changes is kept for the finally block; Degrade is only read so
            // the test can check that OK leaves an untouched setting unchanged.
            int diff = app.DiffBorder, degrade = app.Degrade, mode = app.PreviewMaxSizeMode;
            double wh = app.WHRateBorder;
            bool gif = app.IsSuffixGif;
            string p1 = app.PriorityDicern1, p2 = app.PriorityDicern2, viewer = app.OuterViewerPath;
            try
            {
                app.PriorityDicern1 = "更新日時";
                app.PriorityDicern2 = "解像度";
                // Mode 1 goes in before the form opens, and checking the zoom radio button must
                // turn it into 0, so the radio buttons are proven to write the mode.
                app.PreviewMaxSizeMode = 1;
                using (FrmConfig f = new FrmConfig())
                {
                    // The form is shown before any control is read, so its load-time filling from
                    // AppConfig has run.
                    f.Show();
                    Assert.Equal(diff.ToString(), Find<TextBox>(f, "txtDiffBorder").Text);
                    Assert.Equal("更新日時", Find<ComboBox>(f, "cmbPriorityDicern1").SelectedItem);
                    Find<TextBox>(f, "txtDiffBorder").Text = "1234";
                    Find<TextBox>(f, "txtWHRateBorder").Text = "0.5";
                    Find<CheckBox>(f, "chkSuffixGif").Checked = !gif;
                    Find<ComboBox>(f, "cmbPriorityDicern1").SelectedItem = "ファイルサイズ";
                    // An empty selection is allowed for the second priority and must be saved as
                    // an empty string.
                    Find<ComboBox>(f, "cmbPriorityDicern2").SelectedItem = "";
                    Find<RadioButton>(f, "rdoPreviewZoom").Checked = true;
                    Find<TextBox>(f, "txtOuterViewerPath").Text = "/usr/bin/viewer";
                    // OK must copy the controls into AppConfig, save, and close the form; a
                    // modeless form shown with Show is disposed on Close, hence IsDisposed.
                    Find<Button>(f, "btnOK").PerformClick();
                    Assert.True(f.IsDisposed);
                }
                Assert.Equal(1234, app.DiffBorder);
                Assert.Equal(degrade, app.Degrade);
                Assert.Equal(0.5, app.WHRateBorder);
                Assert.Equal(!gif, app.IsSuffixGif);
                Assert.Equal("ファイルサイズ", app.PriorityDicern1);
                Assert.Equal("", app.PriorityDicern2);
                Assert.Equal(0, app.PreviewMaxSizeMode);
                Assert.Equal("/usr/bin/viewer", app.OuterViewerPath);
                // Config.xml is read from the working directory, so the save must have gone there.
                Assert.Contains("<DiffBorder>1234</DiffBorder>", File.ReadAllText("Config.xml"));
            }
            finally
            {
                app.DiffBorder = diff; app.WHRateBorder = wh; app.IsSuffixGif = gif; app.PreviewMaxSizeMode = mode;
                app.PriorityDicern1 = p1; app.PriorityDicern2 = p2; app.OuterViewerPath = viewer;
                // Saving after restoring rewrites Config.xml so the file keeps no test values.
                Config.GetInstance().Save();
            }
        }

        /// <summary>
        /// SetAppConfig returns an error text when a required number is empty; after Cancel neither
        /// the valid DiffBorder edit nor the empty height may have reached AppConfig.
        /// </summary>
        [Fact]
        public void ConfigEmptyNumberRefusedAndCancelWritesNothing()
        {
            AppConfig app = Config.GetInstance().AppConfig;
            int diff = app.DiffBorder, height = app.WideHeight;
            using (FrmConfig f = new FrmConfig())
            {
                f.Show();
                Find<TextBox>(f, "txtDiffBorder").Text = (diff + 1).ToString();
                Find<TextBox>(f, "txtWideHeight").Text = "";
                Assert.Equal("プレビューの最大高さを入力してください。", f.SetAppConfig());
                Find<Button>(f, "btnCancel").PerformClick();
                Assert.True(f.IsDisposed);
            }
            Assert.Equal(diff, app.DiffBorder);
            Assert.Equal(height, app.WideHeight);
        }

        /// <summary>
        /// Starting from a.jpg and b.jpg, adding "", a repeated a.jpg and a new c.jpg must leave
        /// three items, so empty and duplicate names are ignored; deleting indices 0 and 2 (a.jpg,
        /// c.jpg) leaves only b.jpg for OK to write back.
        /// </summary>
        [Fact]
        public void ExclusionAddsOnlyNewNamesRemovesSelectedAndSaves()
        {
            AppConfig app = Config.GetInstance().AppConfig;
            // The list object in place before the test, put back in the finally block.
            List<string> saved = app.ExclusionList;
            try
            {
                app.ExclusionList = new List<string> { "a.jpg", "b.jpg" };
                using (FrmExclusion f = new FrmExclusion())
                {
                    f.Show();
                    TextBox txt = Find<TextBox>(f, "txtFileName");
                    ListBox lst = Find<ListBox>(f, "lstExclusion");
                    foreach (string name in new[] { "", "a.jpg", "c.jpg" })
                    {
                        txt.Text = name;
                        Find<Button>(f, "btnAdd").PerformClick();
                    }
                    Assert.Equal(3, lst.Items.Count);
                    lst.SetSelected(0, true);
                    lst.SetSelected(2, true);
                    Find<Button>(f, "btnDelete").PerformClick();
                    Find<Button>(f, "btnOK").PerformClick();
                }
                Assert.Equal(new[] { "b.jpg" }, app.ExclusionList);
            }
            finally
            {
                app.ExclusionList = saved;
                Config.GetInstance().Save();
            }
        }

        [Fact]
        public void ExclusionCancelKeepsList()
        {
            AppConfig app = Config.GetInstance().AppConfig;
            // A copy, so the check compares the earlier contents even if the form changed the same
            // list object.
            List<string> before = new List<string>(app.ExclusionList);
            using (FrmExclusion f = new FrmExclusion())
            {
                f.Show();
                Find<TextBox>(f, "txtFileName").Text = "new.jpg";
                Find<Button>(f, "btnAdd").PerformClick();
                Find<Button>(f, "btnCancel").PerformClick();
            }
            Assert.Equal(before, app.ExclusionList);
        }

        [Fact]
        public void FailedListShowsPathsRelativeToSearchFolder()
        {
            // The second path joins the folder with a backslash; both must come out with the
            // folder and its separator cut off, giving "sub/a.jpg" and "b.zip".
            List<string> failed = new List<string> { "/pics/sub/a.jpg", "/pics\\b.zip" };
            using (FrmFailedList f = new FrmFailedList("/pics", failed))
            {
                f.Show();
                ListBox lst = Find<ListBox>(f, "lstFailed");
                Assert.Equal(new object[] { "sub/a.jpg", "b.zip" }, lst.Items.Cast<object>());
            }
        }

        [Fact]
        public void FailedListMenuWithNoFailuresOnlySaysSo()
        {
            //開いた窓が読込失敗リストか（メッセージのみなら false がひとつ）
            List<bool> shown = new List<bool>();
            using (FrmLazyImageDiffSearch main = new FrmLazyImageDiffSearch())
            using (Timer answer = new Timer { Interval = 50 })
            {
                // Tick runs on the UI thread inside the modal message loop, records whether each
                // other open window is the failed list, and closes it so the blocking call
                // returns.
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                    {
                        shown.Add(f is FrmFailedList);
                        f.Close();
                    }
                };
                answer.Start();
                main.Show();
                // The click handler is private, so it is called by reflection with a null sender.
                typeof(FrmLazyImageDiffSearch).GetMethod("TSMenuItemSearhFailedList_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(main, new object[] { null, System.EventArgs.Empty });
                answer.Stop();
            }
            // Exactly one window appeared and it was a plain message, not FrmFailedList.
            Assert.Equal(new[] { false }, shown);
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            using (AboutBox1 f = new AboutBox1())
            {
                f.Show();
                Assert.Equal("LazyImageDiff", Find<Label>(f, "lblProductName").Text);
                // Contains rather than Equal, since the label can hold more text around the
                // version number.
                Assert.Contains("1.0.0", Find<Label>(f, "lblVersion").Text);
            }
        }
    }
}
