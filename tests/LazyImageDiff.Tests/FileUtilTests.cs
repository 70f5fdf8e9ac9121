/*
 * Tests FileUtil's file listing, type filters, exclusion list and binary cache by running real
 * ImgCtrl searches on a temp folder. The constructor swaps the exclusion list and file-existence
 * check in the shared AppConfig, writes test images, and leaves only the Jpeg and Png filters set;
 * Dispose puts the settings back. The images are same-picture pairs at two sizes, a lone image, a
 * gif, an excluded name and a non-image bad.jpg. Search starts a search, waits for SearchEndEvent,
 * and turns the result into sorted, comma-joined file-name groups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace LazyImageDiff.Tests
{
    /// <summary>
    /// FileUtil（ファイル一覧・フィルタ・キャッシュ）を ImgCtrl の検索を通して確かめる
    /// </summary>
    public class FileUtilTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fileutil_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The singleton's AppConfig, shared with every other test class, which is why the changed
        /// settings are kept and restored.
        /// </summary>
        private readonly AppConfig _app = Config.GetInstance().AppConfig;
        private readonly List<string> _excBk;
        private readonly bool _existBk;

        public FileUtilTests()
        {
            this._excBk = this._app.ExclusionList;
            this._existBk = this._app.IsFileExistCheckLoad;
            this._app.ExclusionList = new List<string> { "skip.jpg" };
            this._app.IsFileExistCheckLoad = false;
            Directory.CreateDirectory(Path.Combine(this._dir, "sub"));
            this.Img("a.jpg", 200, 150, Color.Red, ImageFormat.Jpeg);
            // a_small.JPG and sub/b_copy.PNG are half-size copies with upper-case extensions;
            // sub/skip.jpg and c.gif repeat a.jpg's picture, so only exclusion and the type filter
            // keep them out of its group.
            this.Img("a_small.JPG", 100, 75, Color.Red, ImageFormat.Jpeg);
            this.Img("lone.jpg", 160, 160, Color.Lime, ImageFormat.Jpeg);
            this.Img("sub/b.png", 120, 160, Color.Blue, ImageFormat.Png);
            this.Img("sub/b_copy.PNG", 60, 80, Color.Blue, ImageFormat.Png);
            this.Img("sub/skip.jpg", 200, 150, Color.Red, ImageFormat.Jpeg);
            this.Img("c.gif", 200, 150, Color.Red, ImageFormat.Gif);
            File.WriteAllText(Path.Combine(this._dir, "bad.jpg"), "not an image");
            //検索前に SetFillter() がするように jpg と png だけを選ぶ
            FileUtil.ClearFillter();
            FileUtil.AddFilter(FileUtil.eFilter.Jpeg);
            FileUtil.AddFilter(FileUtil.eFilter.Png);
        }

        public void Dispose()
        {
            this._app.ExclusionList = this._excBk;
            this._app.IsFileExistCheckLoad = this._existBk;
            Directory.Delete(this._dir, true);
        }

        private void Img(string name, int w, int h, Color c, ImageFormat f)
        {
            using (Bitmap b = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(c);
                // The ellipse is placed and sized in proportion to the bitmap, so copies at
                // different sizes still look alike.
                g.FillEllipse(Brushes.White, w / 4, h / 4, w / 3, h / 3);
                b.Save(Path.Combine(this._dir, name), f);
            }
        }

        /// <summary>検索して終了イベントを待ち、類似グループをファイル名の並びで返す</summary>
        private List<string> Search(ImgCtrl ctrl, bool isDeep, string dir = null)
        {
            using (ManualResetEvent ended = new ManualResetEvent(false))
            {
                // The event can be raised on another thread, so it only sets the wait handle; the
                // handler is removed afterwards so the same ImgCtrl can be searched again.
                ImgCtrl.SearchEndEventHandler h = () => ended.Set();
                ctrl.SearchEndEvent += h;
                ctrl.Search(dir ?? this._dir, isDeep);
                Assert.True(ended.WaitOne(60000));
                ctrl.SearchEndEvent -= h;
            }
            // Gives the control up to five seconds to report that it has stopped after the end
            // event.
            SpinWait.SpinUntil(() => ctrl.IsStop, 5000);
            Assert.True(ctrl.isSearchResult);
            // Each group is an image's own name plus its diff partners' names, sorted ordinally
            // and joined; a.jpg and a_small.JPG give "a.jpg,a_small.JPG" because '.' sorts before
            // '_', and Distinct drops the same group listed from both partners.
            return ctrl.GetImgDataList().Select(d => string.Join(",", d.ListImgDiff.Select(x => ctrl.GetImgData(x.PathID).Path)
                .Concat(new[] { d.Path }).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal))).Distinct().ToList();
        }

        [Fact]
        public void Search_ListsChosenTypesWithAndWithoutSubfolders()
        {
            ImgCtrl ctrl = new ImgCtrl();
            Assert.Equal(new[] { "a.jpg,a_small.JPG" }, this.Search(ctrl, false));
            // At the top level the four jpg files are counted, c.gif is not, and bad.jpg fails to
            // load and is listed as failed.
            Assert.Equal(4, ctrl.MaxCount);
            Assert.Equal(new[] { Path.Combine(this._dir, "bad.jpg") }, ctrl.LoadFailedImages);

            //サブフォルダも: c.gif は選ばれていない型、sub/skip.jpg は除外リストの名前
            ctrl.Clear();
            List<string> deep = this.Search(ctrl, true);
            // Subfolders add sub/b.png and sub/b_copy.PNG for six files; sub/skip.jpg is left out
            // by name.
            Assert.Equal(6, ctrl.MaxCount);
            Assert.Equal(new[] { "a.jpg,a_small.JPG", "b.png,b_copy.PNG" }, deep.OrderBy(n => n));
        }

        [Fact]
        public void Resume_DropsNamesAddedToExclusionList()
        {
            // With nothing excluded, sub/skip.jpg joins a.jpg's group, so its later absence comes
            // from the exclusion check.
            this._app.ExclusionList = new List<string>();
            ImgCtrl ctrl = new ImgCtrl();
            Assert.Contains("a.jpg,a_small.JPG,skip.jpg", this.Search(ctrl, true));

            //レジューム時のファイルチェックでは除外リストのファイル名を比較する
            //（メモリ上のデータで: 読み込んだキャッシュの ListImgDiff は null のためこのチェックで落ちる）
            this._app.ExclusionList = new List<string> { "skip.jpg" };
            this._app.IsFileExistCheckLoad = true;
            ctrl.IsResume = true;
            Assert.Equal(new[] { "a.jpg,a_small.JPG", "b.png,b_copy.PNG" }, this.Search(ctrl, true).OrderBy(n => n));
        }

        [Fact]
        public void Resume_AfterDeletedFilesFindsNewFileAndKeepsSearching()
        {
            //削除リストで消した画像のIDは空く: 新しいファイルが残ったIDの画像と取り違えられない
            Directory.CreateDirectory(Path.Combine(this._dir, "ids"));
            this.Img("ids/x.png", 90, 90, Color.Red, ImageFormat.Png);
            this.Img("ids/y.png", 90, 90, Color.Blue, ImageFormat.Png);
            this.Img("ids/z.png", 90, 90, Color.Yellow, ImageFormat.Png);
            ImgCtrl ctrl = new ImgCtrl();
            string dir = Path.Combine(this._dir, "ids");
            Assert.Empty(this.Search(ctrl, false, dir));
            // Which file got ID 1 depends on listing order, so its path is read back before the
            // image is removed and deleted.
            string removed = ctrl.GetImgData(1).Path;
            ctrl.Remove(1);
            File.Delete(removed);
            string twin = new[] { "x.png", "y.png", "z.png" }.Select(n => Path.Combine(dir, n)).First(p => p != removed);
            // new.png copies a surviving image, so the resumed search must pair it with that image
            // and not with the freed ID.
            File.Copy(twin, Path.Combine(dir, "new.png"));
            ctrl.IsResume = true;
            Assert.Equal(new[] { string.Join(",", new[] { Path.GetFileName(twin), "new.png" }.OrderBy(n => n, StringComparer.Ordinal)) }, this.Search(ctrl, false, dir));

            //一覧の作成で消えたファイルを外した後も、ファイルチェック付きのレジュームは検索する
            File.Delete(twin);
            // Building the list drops the deleted twin; the next resume, with the file check on,
            // must still run and find no pairs.
            ctrl.GetImgDataList();
            this._app.IsFileExistCheckLoad = true;
            Assert.Empty(this.Search(ctrl, false, dir));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Cache_RoundTrip_ResumesFromSavedData(bool isGZip)
        {
            ImgCtrl ctrl = new ImgCtrl();
            // A value other than the default, so the loaded cache proves it keeps the level.
            ctrl.Degrade = 8;      //分解レベルはキャッシュに残る（違えばフォームが使用を断る）
            List<string> first = this.Search(ctrl, true);
            // The hex MD5 of "abc"; the cache file is named by the MD5 of the folder path.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileUtil.GetMD5("abc"));
            string path = Path.Combine(this._dir, FileUtil.GetMD5(this._dir) + (isGZip ? ".dat.gz" : ".dat"));
            if (isGZip)
            {
                FileUtil.SaveToBinaryFileGZip(ctrl, path);
                // A gzip stream starts with the bytes 1f 8b.
                Assert.Equal(new byte[] { 0x1f, 0x8b }, File.ReadAllBytes(path).Take(2));
            }
            else
            {
                FileUtil.SaveToBinaryFile(ctrl, path);
            }
            //キャッシュ後に lone.jpg を a.jpg と同じ絵にする: 再解析されなければ類似にならない
            File.Copy(Path.Combine(this._dir, "a.jpg"), Path.Combine(this._dir, "lone.jpg"), true);

            ImgCtrl loaded = (ImgCtrl)(isGZip ? FileUtil.LoadFromBinaryFileGZIP(path) : FileUtil.LoadFromBinaryFile(path));
            Assert.Equal(8, loaded.Degrade);
            Assert.Equal(ctrl.CashSize, loaded.CashSize);
            //検索パラメタは保存されないので、フォームがするように検索前にセットする
            loaded.DiffBorder = ctrl.DiffBorder;
            loaded.WHRate = ctrl.WHRate;
            loaded.LumBorder = ctrl.LumBorder;
            loaded.IsResume = true;
            // Equal groups mean the cached data was reused, since a re-analysed lone.jpg would
            // have joined a.jpg.
            Assert.Equal(first.OrderBy(s => s), this.Search(loaded, true).OrderBy(s => s));
        }

        [Fact]
        public void ArcFilter_MatchesChosenImageTypesOnly()
        {
            // Adding Zip leaves the jpeg and png filters in place; only those image types may
            // match inside an archive.
            FileUtil.AddFilter(FileUtil.eFilter.Zip);
            string rex = FileUtil.GetArcFilterRexString();
            Assert.Matches(rex, "dir/x.jpeg");
            Assert.Matches(rex, "x.png");
            Assert.DoesNotMatch(rex, "x.gif");
            Assert.DoesNotMatch(rex, "x.zip");
            // The pattern must match at the end, so an image extension in the middle of a name is
            // refused.
            Assert.DoesNotMatch(rex, "x.jpg.txt");
            // Archive extensions are recognised regardless of case and folder.
            Assert.True(FileUtil.IsArchiveFile("a/b.ZIP"));
            Assert.True(FileUtil.IsArchiveFile("b.7z"));
            Assert.True(FileUtil.IsArchiveFile("b.rar"));
            Assert.False(FileUtil.IsArchiveFile("b.jpg"));
        }
    }
}
