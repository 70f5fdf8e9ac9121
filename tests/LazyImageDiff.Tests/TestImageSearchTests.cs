/*
 * Tests the TestImageSearch window on real PNG and BMP files in a temporary folder. It covers the
 * search run, the right-image panel, the info panel's comparison marks, block colour averaging in
 * ImgData, the float number box, and the delete/move list. Each test instance creates its own
 * folder in the constructor and deletes it in Dispose. Private fields and handlers are reached by
 * reflection through F and Call. Message boxes and the delete list are answered by a WinForms
 * Timer that polls Application.OpenForms, because the handlers are called directly and can block
 * until those windows close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    using TestImageSearch;

    public class TestImageSearchTests : IDisposable
    {
        private const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// The GUID in "N" form (no hyphens) makes the folder unique to this instance, so tests
        /// never share files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "tis_" + Guid.NewGuid().ToString("N"));

        public TestImageSearchTests()
        {
            Directory.CreateDirectory(Path.Combine(this._dir, "src", "sub"));
        }

        public void Dispose()
        {
            // The recursive delete removes every image and subfolder the test made.
            Directory.Delete(this._dir, true);
        }

        /// <summary>
        /// Finds only fields visible on the object's runtime type; a wrong name gives a null
        /// FieldInfo, which fails at GetValue.
        /// </summary>
        private static object F(object o, string name) { return o.GetType().GetField(name, Priv).GetValue(o); }
        /// <summary>
        /// Arguments pass positionally, so event handlers are called with (sender, EventArgs) in
        /// that order.
        /// </summary>
        private static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Priv).Invoke(o, args); }

        /// <summary>四分割の模様を w×h で保存する（invert で別の色、noise で乱れた画像）</summary>
        private string Img(string rel, int w, int h, bool invert = false, bool noise = false)
        {
            string path = Path.Combine(this._dir, rel);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                // The four colours fill the four quadrants in order: top-left, top-right,
                // bottom-left, bottom-right.
                Color[] c = invert ? new[] { Color.Cyan, Color.Yellow, Color.Navy, Color.Magenta } : new[] { Color.Red, Color.Navy, Color.Yellow, Color.Green };
                // The fixed seed makes noise images identical on every run, so their file sizes
                // can be compared reliably.
                Random rnd = new Random(1);
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        bmp.SetPixel(x, y, noise ? Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)) : c[(x * 2 / w) + (y * 2 / h) * 2]);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>幅・高さ・サイズに印（赤）があるか</summary>
        private static bool[] Marks(UcImgInfo uc)
        {
            // The result is ordered width, height, file size; true means that label's text is red.
            return new[] { "lblWidth", "lblHeight", "lblFileSize" }.Select(n => ((Label)F(uc, n)).ForeColor == Color.Red).ToArray();
        }

        /// <summary>src に類似ペア（a.png と sub/a2.png、大きさ違い）と別画像 c.png を置いて検索したフォーム</summary>
        private FrmLazyImageDiffSearch Search(int degrade, int resolution)
        {
            // a.png and sub/a2.png share one pattern at different sizes, while c.png uses other
            // colours, so only that one pair should be found.
            this.Img("src/a.png", 64, 48);
            this.Img("src/sub/a2.png", 128, 96);
            this.Img("src/c.png", 64, 48, invert: true);
            FrmLazyImageDiffSearch frm = new FrmLazyImageDiffSearch();
            ((Label)F(frm, "lblPath")).Text = Path.Combine(this._dir, "src");
            ((NumericUpDown)F(frm, "udDegrade")).Value = degrade;
            ((NumericUpDown)F(frm, "udResolution")).Value = resolution;
            // Starts the search. The loop then pumps messages for at most 1500 × 20 ms = 30 s,
            // until the button caption is back to 検索, which the test takes as the end of the
            // search.
            Call(frm, "btnSearch_Click", null, EventArgs.Empty);
            Button btn = (Button)F(frm, "btnSearch");
            for (int i = 0; i < 1500 && btn.Text != "検索"; i++) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.Equal("検索", btn.Text);
            return frm;
        }

        [Fact]
        public void SearchListsSimilarPairWithChosenLevels()
        {
            using (FrmLazyImageDiffSearch frm = this.Search(3, 5))
            {
                ListBox list = (ListBox)F(frm, "listBox1");
                // The left list shows paths relative to the searched folder, starting with a
                // separator; c.png must be absent.
                Assert.Equal(Path.DirectorySeparatorChar + "a.png", (string)Assert.Single(list.Items));
                DataGridView dgv = (DataGridView)F(frm, "dgvRight");
                Assert.Equal(Path.DirectorySeparatorChar + Path.Combine("sub", "a2.png"), dgv.Rows[0].Cells["colPath"].Value);
                // Three images were found in the folder.
                Assert.Equal("3", ((Label)F(frm, "lblImgMaxCount")).Text);
                // 分解レベル・抽出レベルが検索に渡っている（3×3 区画）
                foreach (ImgData d in ((ImgCtrl)F(frm, "_imgCtrl")).GetImgDataList())
                {
                    // Degrade 3 splits each image into 3×3 = 9 colour blocks, and the resolution
                    // level reaches each ImgData unchanged.
                    Assert.Equal(9, d.ListColor.Count);
                    Assert.Equal(5, d.Resolution);
                }
                // 右画像の情報は大きい方に印
                UcImgInfo right = (UcImgInfo)F(frm, "ucImgInfo2");
                Assert.Equal("a2.png", ((Label)F(right, "lblFileName")).Text);
                // a2.png is 128×96 against 64×48 and has the larger file, so all three values are
                // marked.
                Assert.Equal(new[] { true, true, true }, Marks(right));
            }
        }

        [Fact]
        public void RowsStayInSearchedFolderAfterAnotherFolderIsChosen()
        {
            using (FrmLazyImageDiffSearch frm = this.Search(4, 4))
            {
                //検索し直さずにフォルダだけ選び直す
                ((Label)F(frm, "lblPath")).Text = Path.Combine(this._dir, "other");
                UcImgInfo right = (UcImgInfo)F(frm, "ucImgInfo2");
                right.Clear();
                // Re-entering row 0 must rebuild the right panel from the folder that was
                // searched, not from the newly shown lblPath.
                Call(frm, "dataGridView1_RowEnter", null, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("a2.png", ((Label)F(right, "lblFileName")).Text);
            }
        }

        [Fact]
        public void ClosingWithUnreadableNumbersSavesTheRest()
        {
            AppConfig conf = Config.GetInstance().AppConfig;
            string loadPath = conf.LoadPath;
            double ar = conf.WHRateBorder;
            try
            {
                using (FrmLazyImageDiffSearch frm = new FrmLazyImageDiffSearch())
                {
                    ((Label)F(frm, "lblPath")).Text = this._dir;
                    ((TextBox)F(frm, "txtAR")).Text = ".";
                    ((TextBox)F(frm, "txtThreshold")).Text = "";
                    // "." and "" cannot be parsed as numbers; closing must still save LoadPath,
                    // and WHRateBorder must keep its earlier value.
                    Call(frm, "Form1_FormClosed", null, null);
                }
                Assert.Equal(this._dir, conf.LoadPath);
                Assert.Equal(ar, conf.WHRateBorder);
            }
            finally
            {
                conf.LoadPath = loadPath;
                // Saved after the restore so that the file on disk holds the original path again.
                Config.GetInstance().Save();
            }
        }

        [Fact]
        public void CompDiffMarksOnlyTheLargerValues()
        {
            ImgData big = new ImgData(this.Img("big.png", 200, 150));
            // The small image is 100×75 against 200×150, but its random pixels compress badly, so
            // its file is the larger one.
            ImgData small = new ImgData(this.Img("small.png", 100, 75, noise: true));
            big.LoadImage(false);
            small.LoadImage(false);
            using (UcImgInfo ucBig = new UcImgInfo())
            using (UcImgInfo ucSmall = new UcImgInfo())
            {
                ucBig.SetImgData(big);
                ucSmall.SetImgData(small);
                // Each panel is compared with the other, so each marks only the values where it
                // holds the larger one.
                ucBig.CompDiff(ucSmall);
                ucSmall.CompDiff(ucBig);
                Assert.Equal("200", ((Label)F(ucBig, "lblWidth")).Text);
                Assert.Equal(new[] { true, true, false }, Marks(ucBig));
                Assert.Equal(new[] { false, false, true }, Marks(ucSmall));
                // 同じ画像同士なら印は消える
                ucBig.CompDiff(ucBig);
                Assert.Equal(new[] { false, false, false }, Marks(ucBig));
            }
        }

        [Fact]
        public void NarrowImageBlocksAverageOnlyTheirOwnPixels()
        {
            //24ビット画像で、区画の幅（40/4=10px）が 2^Resolution より狭い場合
            Color[] stripes = { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 255) };
            string path = Path.Combine(this._dir, "narrow.bmp");
            using (Bitmap bmp = new Bitmap(40, 8, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 40; x++)
                        bmp.SetPixel(x, y, stripes[x / 10]);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            ImgData img = new ImgData(path);
            img.LoadImage();
            // Expected are 4 block rows, each listing the four stripe colours in order, 16 in all;
            // a pure colour only comes out if no block mixes in its neighbour's pixels.
            Assert.Equal(Enumerable.Repeat(stripes.Select(c => c.ToArgb()), 4).SelectMany(c => c), img.ListColor.Select(c => c.ToArgb()));
        }

        [Theory]
        [InlineData(System.Drawing.Imaging.PixelFormat.Format24bppRgb)]
        [InlineData(System.Drawing.Imaging.PixelFormat.Format32bppArgb)]
        public void ImageLowerThanDegradeStillGetsEveryBlock(System.Drawing.Imaging.PixelFormat format)
        {
            //高さ3画素を4×4区画に
            string path = Path.Combine(this._dir, "low.bmp");
            // Only 3 pixel rows must fill 4 block rows, so some blocks get less than one row; all
            // 16 must still come out red.
            using (Bitmap bmp = new Bitmap(40, 3, format))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.Red); }
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Bmp);
            }
            ImgData img = new ImgData(path);
            img.LoadImage();
            Assert.Equal(Enumerable.Repeat(Color.Red.ToArgb(), 16), img.ListColor.Select(c => c.ToArgb()));
        }

        [Fact]
        public void FloatBoxTakesOneDotAndStillDigitsAfterIt()
        {
            using (TextBoxNumeric box = new TextBoxNumeric { IsFloat = true })
            {
                // Returns e.Handled, which is true when the box refuses the key.
                Func<string, char, bool> refused = (text, key) =>
                {
                    box.Text = text;
                    KeyPressEventArgs e = new KeyPressEventArgs(key);
                    Call(box, "OnKeyPress", e);
                    return e.Handled;
                };
                Assert.False(refused("12.", '5'));
                Assert.False(refused("12.5", '\b'));
                Assert.False(refused("12", '.'));
                // Digits after the dot and backspace are accepted, and so is a first dot; a second
                // dot is refused.
                Assert.True(refused("0.2", '.'));
            }
        }

        [Fact]
        public void DeleteListMoveStopsAtExistingFileAndKeepsWhatMoved()
        {
            string first = this.Img("src/a.png", 8, 8);
            string second = this.Img("src/sub/a2.png", 8, 8, invert: true);
            string target = Path.Combine(this._dir, "moved");
            Directory.CreateDirectory(Path.Combine(target, "sub"));
            // A file already sits where sub/a2.png would be moved, so that move must fail and
            // leave "old" in place.
            File.WriteAllText(Path.Combine(target, "sub", "a2.png"), "old");
            Dictionary<string, ImgData> list = new Dictionary<string, ImgData> { { first, new ImgData(first) }, { second, new ImgData(second) } };
            List<Form> errors = new List<Form>();
            using (FrmDeleteList frm = new FrmDeleteList(Path.Combine(this._dir, "src"), list))
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                //移動の確認には Yes、エラー表示は記録して閉じる
                answer.Tick += (s, e) =>
                {
                    // Message boxes are recognised by their form type name. ToList copies the
                    // collection first, because closing forms changes OpenForms.
                    foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        // An error box may still be open on several ticks, so it is recorded only
                        // once.
                        if (f.Text != "移動確認" && !errors.Contains(f)) { errors.Add(f); }
                        // Setting DialogResult closes a modal form; the move confirmation gets Yes
                        // and any other box gets OK.
                        f.DialogResult = f.Text == "移動確認" ? DialogResult.Yes : DialogResult.OK;
                    }
                };
                answer.Start();
                ((Label)F(frm, "lblMovePath")).Text = target;
                Call(frm, "btnMove_Click", null, EventArgs.Empty);
                answer.Stop();
                // Exactly one error appears, for the conflicting file. The result is still Move,
                // a.png was moved, and sub/a2.png stays in the source folder.
                Assert.Single(errors);
                Assert.Equal(FrmDeleteList.DelResult.Move, frm.Result);
            }
            Assert.True(File.Exists(Path.Combine(target, "a.png")));
            Assert.True(File.Exists(second));
            Assert.Equal("old", File.ReadAllText(Path.Combine(target, "sub", "a2.png")));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DeleteListDeletesOrMovesMarkedFiles(bool move)
        {
            AppConfig conf = Config.GetInstance().AppConfig;
            // The shared MovePath is kept and restored, with a save, in finally.
            string movePath = conf.MovePath;
            string target = Path.Combine(this._dir, "moved");
            Directory.CreateDirectory(target);
            using (FrmLazyImageDiffSearch frm = this.Search(4, 4))
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
            {
                // 確認の MessageBox には OK/Yes、削除リストでは削除か移動を押す
                bool pressed = false;
                int ticks = 0;
                answer.Interval = 50;
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.OfType<Form>().ToList())
                    {
                        // ticks grows once per form visited, not once per tick. After 400 visits,
                        // every open form is closed so a stuck dialog cannot hang the test.
                        if (++ticks > 400)
                        {
                            f.Close(); //止まらないように
                        }
                        else if (f is FrmDeleteList && !pressed)
                        {
                            // pressed makes sure the delete list's button is clicked only once.
                            pressed = true;
                            ((Label)F(f, "lblMovePath")).Text = target;
                            // BeginInvoke queues the click, so this Tick handler returns before
                            // the click opens its confirmation box.
                            f.BeginInvoke(new Action(() => Call(f, move ? "btnMove_Click" : "btnDel_Click", null, EventArgs.Empty)));
                        }
                        else if (f.GetType().Name.Contains("MessageBox"))
                        {
                            // The 削除確認 box gets OK; every other box gets Yes.
                            f.DialogResult = f.Text == "削除確認" ? DialogResult.OK : DialogResult.Yes;
                        }
                    }
                };
                answer.Start();
                try
                {
                    //右画像（sub/a2.png）を選んで削除リストへ
                    ((DataGridView)F(frm, "dgvRight")).Rows[0].Selected = true;
                    // Adds the selected right image to the delete list, then opens the list; the
                    // timer answers every dialog these calls open.
                    Call(frm, "cTSMenuItemRightDel_Click", null, EventArgs.Empty);
                    Call(frm, "btnDelete_Click", null, EventArgs.Empty);
                }
                finally
                {
                    answer.Stop();
                    conf.MovePath = movePath;
                    Config.GetInstance().Save();
                }
                // Only a2.png leaves the source folder, and it lands in target/sub only when
                // moving; the left list is then empty.
                Assert.False(File.Exists(Path.Combine(this._dir, "src", "sub", "a2.png")));
                Assert.Equal(move, File.Exists(Path.Combine(target, "sub", "a2.png")));
                Assert.True(File.Exists(Path.Combine(this._dir, "src", "a.png")));
                Assert.Empty(((ListBox)F(frm, "listBox1")).Items);
            }
        }
    }
}
