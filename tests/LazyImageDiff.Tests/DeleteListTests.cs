/*
 * Tests deleting and moving the images marked for deletion, using a real temp folder and an
 * ImgCtrl whose private _listImgData dictionary is reached by reflection, so images are registered
 * without running a search. Add writes a solid-colour bitmap, gives it the next PathID, can pair
 * it with a dummy archive file, and compares it with every image already registered, so
 * same-coloured images become similar. Mark puts an image in DeleteList and flags it.
 * FrmDeleteList and FrmLazyImageDiffSearch are driven through private methods by reflection, and a
 * Timer answers their modal windows. Each test gets its own folder, deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class DeleteListTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh GUID-named folder
        /// and a fresh ImgCtrl.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dlt_" + Guid.NewGuid().ToString("N"));
        private readonly string _src;
        private readonly ImgCtrl _ctrl = new ImgCtrl();
        /// <summary>
        /// The dictionary object _ctrl itself holds, so adding to it registers an image in the
        /// control directly.
        /// </summary>
        private readonly Dictionary<int, ImgData> _all;

        public DeleteListTests()
        {
            this._src = Path.Combine(this._dir, "src");
            // Creating src/sub also creates src, the folder passed to the forms as the search
            // path.
            Directory.CreateDirectory(Path.Combine(this._src, "sub"));
            this._all = (Dictionary<int, ImgData>)typeof(ImgCtrl)
                .GetField("_listImgData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this._ctrl);
        }

        public void Dispose()
        {
            Directory.Delete(this._dir, true);
        }

        /// <summary>画像を作って検索結果と同じように登録する（arcPathならアーカイブの画像）</summary>
        private ImgData Add(string rel, Color c, string arcRel = null)
        {
            string file = Path.Combine(this._src, rel);
            using (Bitmap bmp = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(c); }
                bmp.Save(file);
            }
            // PathID is the count so far, so images get IDs 0, 1, 2 in the order they are added.
            ImgData img = new ImgData(file, false) { PathID = this._all.Count };
            if (arcRel != null)
            {
                // For an archive image Path becomes the archive (three bytes, never opened here)
                // and Path2 the image file, so deleting and moving act on Path while Path2 must
                // stay.
                img.Path = Path.Combine(this._src, arcRel);
                File.WriteAllBytes(img.Path, new byte[] { 1, 2, 3 });
                img.IsArcFile = true;
                img.Path2 = file;
            }
            img.LoadImage(true);
            // Each pair is compared once, from the earlier image to the new one, with the same
            // thresholds for every pair.
            foreach (ImgData other in this._all.Values) { other.AddDiff(img, 1000, 0.25, false); }
            this._all.Add(img.PathID, img);
            return img;
        }

        private void Mark(ImgData img)
        {
            this._ctrl.DeleteList.Add(img.PathID, img);
            img.IsDelete = true;
        }

        /// <summary>
        /// Calls a private instance method; any exception it throws comes out wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Three red images: a.png is kept, while sub/b.png and c.png (whose archive is sub/c.zip)
        /// are marked; DeleteFiles must remove sub/b.png and the archive but leave c.png itself and
        /// a.png.
        /// </summary>
        [Fact]
        public void DeleteRemovesFilesAndArchiveThenMainWindowCleansList()
        {
            ImgData keep = this.Add("a.png", Color.Red);
            ImgData sub = this.Add(Path.Combine("sub", "b.png"), Color.Red);
            ImgData arc = this.Add("c.png", Color.Red, Path.Combine("sub", "c.zip"));
            this.Mark(sub);
            this.Mark(arc);

            FrmDeleteList.DelResult result;
            using (FrmDeleteList frm = new FrmDeleteList(this._src, this._ctrl))
            {
                Call(frm, "DeleteFiles");
                result = frm.Result;
            }

            Assert.Equal(FrmDeleteList.DelResult.Delete, result);
            Assert.False(File.Exists(sub.Path));
            Assert.False(File.Exists(arc.Path));
            Assert.True(File.Exists(arc.Path2));
            Assert.True(File.Exists(keep.Path));

            //FrmLazyImageDiffSearch.btnDelete_Click の後処理
            foreach (var item in this._ctrl.DeleteList) { this._ctrl.Remove(item.Value.PathID); }
            // With the two marked images removed, a.png has no partner left, so the built list is
            // empty and a.png keeps no diffs to the removed images.
            List<ImgData> list = this._ctrl.GetImgDataList();

            Assert.Empty(this._ctrl.DeleteList);
            Assert.Equal(1, this._ctrl.ImgDataCount);
            Assert.True(this._ctrl.Contains(keep.PathID));
            Assert.Empty(list);
            Assert.Empty(keep.ListImgDiff);
        }

        /// <summary>
        /// Two red and two blue images give two similar pairs; the main window is handed _ctrl as
        /// if a search had ended, the first pair is shown with its diff image, the right-hand image
        /// is marked, and Delete is clicked.
        /// </summary>
        [Fact]
        public void MainWindowDeleteWithDiffShownGoesOnToNextPair()
        {
            this.Add("a.png", Color.Red);
            this.Add("b.png", Color.Red);
            this.Add("c.png", Color.Blue);
            this.Add("d.png", Color.Blue);
            List<string> shown = new List<string>();
            using (FrmLazyImageDiffSearch main = new FrmLazyImageDiffSearch())
            using (Timer timer = new Timer { Interval = 50 })
            {
                //削除リストウィンドウでは削除を、ほかのウィンドウ（エラー表示）は記録して閉じる
                timer.Tick += (s, e) =>
                {
                    // Runs inside the modal loop of the delete-list window opened by
                    // btnDelete_Click: that window deletes and closes, and any other window is
                    // recorded so the test can require none.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                    {
                        if (f is FrmDeleteList) { Call(f, "DeleteFiles"); } else { shown.Add(f.GetType().Name); }
                        f.Close();
                    }
                };
                timer.Start();
                main.Show();

                //検索終了時（timer1_Tick）と同じく結果を渡して先頭行を選ぶ
                typeof(FrmLazyImageDiffSearch).GetField("_imgCtrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(main, this._ctrl);
                foreach (UcThumb thumb in main.Controls.OfType<UcThumb>()) { thumb.SetImgCtrl(this._ctrl); }
                Call(main, "AddDgvSimList", this._ctrl.GetImgDataList());
                DataGridView dgv = (DataGridView)main.Controls["dgvSimSrc"];
                // Making a cell current shows that row's pair in the two info panels.
                dgv.CurrentCell = dgv.Rows[0].Cells["colFileName"];
                CheckBox chk = (CheckBox)main.Controls["chkDispDiff"];
                chk.Checked = true;
                PictureBox picDiff = (PictureBox)main.Controls["picDiff"];
                Image firstDiff = picDiff.Image;
                UcImgInfo info1 = (UcImgInfo)main.Controls["ucImgInfo1"];
                ImgData left = info1.ImgData;
                ImgData right = ((UcImgInfo)main.Controls["ucImgInfo2"]).ImgData;
                // Only the right image is marked, yet the whole first pair must leave the list.
                this.Mark(right);

                Call(main, "btnDelete_Click", null, EventArgs.Empty);
                timer.Stop();

                Assert.Empty(shown);
                Assert.False(File.Exists(right.Path));
                //削除した組は一覧から消え、次の組が差分画像とともに表示される
                Assert.NotEmpty(dgv.Rows);
                // IDs are compared as strings because the grid cell value is read back with
                // ToString.
                Assert.DoesNotContain(left.PathID.ToString(), dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ID"].Value.ToString()));
                Assert.NotEqual(left.PathID, info1.ImgData.PathID);
                Assert.True(chk.Checked);
                Assert.NotNull(firstDiff);
                Assert.NotNull(picDiff.Image);
                Assert.NotSame(firstDiff, picDiff.Image);
                // The first diff image was disposed when replaced, and a disposed GDI+ image
                // throws ArgumentException on Width.
                Assert.Throws<ArgumentException>(() => firstDiff.Width);
            }
        }

        /// <summary>
        /// Moving must rebuild each file's folder relative to the search path, giving dst/sub/b.png
        /// and dst/sub/c.zip, move the archive rather than c.png, and not add the src folder name
        /// under dst.
        /// </summary>
        [Fact]
        public void MoveKeepsFoldersRelativeToSearchPath()
        {
            ImgData keep = this.Add("a.png", Color.Blue);
            ImgData sub = this.Add(Path.Combine("sub", "b.png"), Color.Blue);
            ImgData arc = this.Add("c.png", Color.Blue, Path.Combine("sub", "c.zip"));
            this.Mark(sub);
            this.Mark(arc);
            string dst = Path.Combine(this._dir, "dst");
            Directory.CreateDirectory(dst);

            FrmDeleteList.DelResult result;
            using (FrmDeleteList frm = new FrmDeleteList(this._src, this._ctrl))
            {
                Call(frm, "MoveFiles", dst);
                result = frm.Result;
            }

            Assert.Equal(FrmDeleteList.DelResult.Move, result);
            Assert.True(File.Exists(Path.Combine(dst, "sub", "b.png")));
            Assert.True(File.Exists(Path.Combine(dst, "sub", "c.zip")));
            Assert.False(File.Exists(sub.Path));
            Assert.False(File.Exists(arc.Path));
            Assert.True(File.Exists(arc.Path2));
            Assert.True(File.Exists(keep.Path));
            Assert.False(Directory.Exists(Path.Combine(dst, "src")));
        }

        [Fact]
        public void MoveStoppedByExistingFileStillReportsWhatMoved()
        {
            ImgData sub = this.Add(Path.Combine("sub", "b.png"), Color.Blue);
            ImgData other = this.Add("c.png", Color.Blue);
            this.Mark(sub);
            this.Mark(other);
            string dst = Path.Combine(this._dir, "dst");
            Directory.CreateDirectory(dst);
            // A file of the same name already at dst makes the move of c.png fail.
            File.WriteAllText(Path.Combine(dst, "c.png"), "old");

            using (FrmDeleteList frm = new FrmDeleteList(this._src, this._ctrl))
            {
                //btnMove_Click はこの例外をエラー表示にする。移動した分は結果に残り、メイン画面が一覧から外す
                Assert.Throws<TargetInvocationException>(() => Call(frm, "MoveFiles", dst));
                Assert.Equal(FrmDeleteList.DelResult.Move, frm.Result);
            }
            Assert.True(File.Exists(Path.Combine(dst, "sub", "b.png")));
            Assert.True(File.Exists(other.Path));
            // The existing file at dst is not overwritten and c.png stays in src.
            Assert.Equal("old", File.ReadAllText(Path.Combine(dst, "c.png")));
        }

        [Fact]
        public void ListShowsRelativePathsAndClosingDoesNothing()
        {
            ImgData sub = this.Add(Path.Combine("sub", "b.png"), Color.Green);
            // The archive sits directly in src, so its relative row has no subfolder.
            ImgData arc = this.Add("c.png", Color.Green, "c.zip");
            this.Mark(sub);
            this.Mark(arc);
            AppConfig conf = Config.GetInstance().AppConfig;
            string movePath = conf.MovePath;

            FrmDeleteList.DelResult result;
            string[] rows;
            string fileName;
            using (FrmDeleteList frm = new FrmDeleteList(this._src, this._ctrl))
            {
                frm.Show();
                // Processes pending window messages before the grid is read.
                Application.DoEvents();
                DataGridView dgv = (DataGridView)frm.Controls["dgv"];
                rows = dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Path"].Value).ToArray();
                // Row index 1 is the archive image, whose file-name label must show the archive
                // path, not the image file.
                Call(frm, "ShowGridImage", 1);
                fileName = frm.Controls["panel1"].Controls["lblFileName"].Text;
                frm.Close();
                result = frm.Result;
            }

            string sep = Path.DirectorySeparatorChar.ToString();
            // Rows show each path relative to src, starting with the platform separator.
            Assert.Equal(new[] { sep + "sub" + sep + "b.png", sep + "c.zip" }, rows);
            Assert.Equal(arc.Path, fileName);
            // Closing without a button leaves Result Empty and changes no file, no DeleteList
            // entry and no MovePath.
            Assert.Equal(FrmDeleteList.DelResult.Empty, result);
            Assert.True(File.Exists(sub.Path));
            Assert.True(File.Exists(arc.Path));
            Assert.Equal(2, this._ctrl.DeleteList.Count);
            Assert.Equal(movePath, conf.MovePath);
        }
    }
}
