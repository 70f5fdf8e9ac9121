/*
 * Tests FrmAutoDelete.AddDeleteList, which marks images for deletion among pairs of similar
 * images, ranked by up to three priority criteria. Add writes plain gray images with a chosen
 * size, format and modified time. It puts each one into the controller's private image table and
 * records it as a diff of every earlier image. The priority settings live on the shared config, so
 * the constructor saves them and Dispose restores them before deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class AutoDeleteTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "AutoDeleteTests_" + Guid.NewGuid().ToString("N"));
        private readonly ImgCtrl _ctrl = new ImgCtrl();
        private readonly AppConfig _app = Config.GetInstance().AppConfig;
        /// <summary>
        /// Holds PriorityDicern1-3 as they were found, so Dispose can restore them.
        /// </summary>
        private readonly string[] _saved;

        public AutoDeleteTests()
        {
            Directory.CreateDirectory(this._dir);
            this._saved = new[] { this._app.PriorityDicern1, this._app.PriorityDicern2, this._app.PriorityDicern3 };
        }

        public void Dispose()
        {
            this._app.PriorityDicern1 = this._saved[0];
            this._app.PriorityDicern2 = this._saved[1];
            this._app.PriorityDicern3 = this._saved[2];
            Directory.Delete(this._dir, true);
        }

        //画像ファイルを作り、検索と同じく読み込んで ImgCtrl に格納する
        private ImgData Add(string name, int w, int h, int gray, ImageFormat fmt, int daysAgo)
        {
            string path = Path.Combine(this._dir, name);
            using (Bitmap bmp = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(gray, gray, gray));
                bmp.Save(path, fmt);
            }
            // Age in days lets tests order images by modified time.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysAgo));
            // Reaches the private _listImgData field by name; renaming that field breaks every
            // test at this line.
            var dic = (Dictionary<int, ImgData>)typeof(ImgCtrl).GetField("_listImgData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this._ctrl);
            ImgData img = new ImgData(path, true);
            // PathID is the table size at the time of adding, so images get 0, 1, 2 in the order
            // added and the keys never collide.
            img.PathID = dic.Count;
            img.LoadImage(true);
            // Only earlier images get an entry for the new one, so in a two-image test the first
            // image's ListImgDiff[0] is that pair.
            foreach (ImgData other in dic.Values)
            {
                other.AddDiff(img, 100000, 1.0, false);
            }
            dic.Add(img.PathID, img);
            return img;
        }

        private int Run(int diffBorder, params string[] priority)
        {
            // Missing priorities become empty strings; a blank slot is skipped, as the third
            // InlineData case shows.
            this._app.PriorityDicern1 = priority.Length > 0 ? priority[0] : "";
            this._app.PriorityDicern2 = priority.Length > 1 ? priority[1] : "";
            this._app.PriorityDicern3 = priority.Length > 2 ? priority[2] : "";
            using (FrmAutoDelete frm = new FrmAutoDelete(this._ctrl, this._ctrl.GetImgDataList()))
            {
                // Returns how many images were newly marked.
                return frm.AddDeleteList(diffBorder);
            }
        }

        /// <summary>
        /// 解像度 is resolution, ファイルサイズ is file size and 更新日時 is modified time. The first criterion
        /// that tells the two images apart marks the lower resolution, the smaller file or the
        /// older file; with no criteria nothing is marked.
        /// </summary>
        [Theory]
        [InlineData("解像度", "ファイルサイズ", "", "small.bmp")]
        [InlineData("ファイルサイズ", "解像度", "", "large.png")]
        [InlineData("", "更新日時", "解像度", "large.png")]
        [InlineData("", "", "", null)]
        public void PriorityOrderDecidesMarkedImage(string p1, string p2, string p3, string marked)
        {
            //large: 画素が多く小さいファイルで古い / small: 画素が少なく大きいファイルで新しい
            ImgData large = Add("large.png", 64, 48, 100, ImageFormat.Png, 10);
            ImgData small = Add("small.bmp", 32, 24, 100, ImageFormat.Bmp, 1);
            // Checks the setup: the PNG must be smaller on disk than the BMP, or the file size
            // cases would not separate the two images.
            Assert.True(large.FileSize < small.FileSize);

            int count = Run(100000, p1, p2, p3);

            Assert.Equal(marked == null ? 0 : 1, count);
            Assert.Equal(count, this._ctrl.DeleteList.Count);
            foreach (ImgData img in new[] { large, small })
            {
                bool isMarked = Path.GetFileName(img.Path) == marked;
                Assert.Equal(isMarked, this._ctrl.DeleteList.ContainsKey(img.PathID));
                Assert.Equal(isMarked, img.IsDelete);
            }
        }

        [Fact]
        public void PairsAboveThresholdAreLeft()
        {
            ImgData a = Add("a.png", 64, 48, 100, ImageFormat.Png, 1);
            ImgData b = Add("b.png", 32, 24, 120, ImageFormat.Png, 1);
            int diff = a.ListImgDiff[0].Diff;
            Assert.True(diff > 0);

            // A pair is taken only when its diff is at most the border: diff-1 marks nothing, and
            // diff marks b, the image with lower resolution.
            Assert.Equal(0, Run(diff - 1, "解像度"));
            Assert.Empty(this._ctrl.DeleteList);
            Assert.Equal(1, Run(diff, "解像度"));
            Assert.True(b.IsDelete);
        }

        [Fact]
        public void FirstTellingFunctionDecidesAndTiesAreLeft()
        {
            //同じ大きさ・形式なので解像度とファイルサイズは同じ
            ImgData older = Add("older.bmp", 32, 24, 100, ImageFormat.Bmp, 5);
            ImgData newer = Add("newer.bmp", 32, 24, 100, ImageFormat.Bmp, 5);
            // The two images tie on resolution and size, so with no further criterion nothing is
            // marked.
            Assert.Equal(0, Run(100000, "解像度", "ファイルサイズ"));

            // Nine days against five makes modified time the first criterion that differs, so the
            // older image is marked.
            File.SetLastWriteTime(older.Path, DateTime.Now.AddDays(-9));
            Assert.Equal(1, Run(100000, "解像度", "ファイルサイズ", "更新日時"));
            Assert.True(older.IsDelete);
            Assert.False(newer.IsDelete);
        }

        [Fact]
        public void ImagesInDeleteListAndTheirPairsAreSkipped()
        {
            ImgData mid = Add("mid.png", 64, 48, 100, ImageFormat.Png, 1);
            ImgData big = Add("big.png", 128, 96, 100, ImageFormat.Png, 1);
            ImgData low = Add("low.png", 32, 24, 100, ImageFormat.Png, 1);
            //手で削除リストに入れた画像(比較元一覧の先頭)
            this._ctrl.DeleteList.Add(big.PathID, big);
            big.IsDelete = true;

            this._app.PriorityDicern1 = "解像度";
            // big heads the source list and is already in DeleteList, so its pairs are skipped.
            // Only mid and low are compared, and low, with fewer pixels, is marked, which leaves
            // two entries in DeleteList.
            using (FrmAutoDelete frm = new FrmAutoDelete(this._ctrl, new List<ImgData> { big, mid, low }))
            {
                Assert.Equal(1, frm.AddDeleteList(100000));
            }
            Assert.True(low.IsDelete);
            Assert.False(mid.IsDelete);
            Assert.Equal(2, this._ctrl.DeleteList.Count);
        }
    }
}
