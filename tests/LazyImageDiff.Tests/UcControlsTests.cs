/*
 * Tests the image info panel's priority functions, verdict and red marks, UcThumb clearing, and
 * UcMessage picture timing. MakeImg writes a flat gray or random-noise PNG with a given last-write
 * time into a per-instance temp folder, then loads it. Info wraps an ImgData in a UcImgInfo, and
 * Verdict reads the panel's lblDicern text.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class UcControlsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "UcControlsTests_" + Guid.NewGuid().ToString("N"));

        public UcControlsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>画像を作って読み込む。noisy ならファイルが大きくなる。</summary>
        private ImgData MakeImg(string name, int w, int h, bool noisy, DateTime time)
        {
            string path = Path.Combine(_dir, name);
            // The fixed seed keeps the noise, and so the file size, the same on every run; noise
            // makes a much larger PNG than flat gray.
            var rnd = new Random(1);
            using (var bmp = new Bitmap(w, h))
            {
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        bmp.SetPixel(x, y, noisy ? Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)) : Color.Gray);
                bmp.Save(path, ImageFormat.Png);
            }
            // A fixed timestamp makes the 更新日時 comparison repeatable.
            File.SetLastWriteTime(path, time);
            var img = new ImgData(path, true);
            img.LoadImage(false);
            return img;
        }

        private static UcImgInfo Info(ImgData img)
        {
            var info = new UcImgInfo();
            info.SetImgData(img);
            return info;
        }

        private static string Verdict(UcImgInfo info)
        {
            return info.Controls["lblDicern"].Text;
        }

        [Fact]
        public void PriorityFunctions_KeepMorePixelsLargerFileNewerFile()
        {
            DateTime t = new DateTime(2020, 1, 1);
            //幅は大きいが画素数は少ない・ファイルは小さい・新しい
            ImgData wide = MakeImg("wide.png", 200, 100, false, t.AddDays(1));
            ImgData square = MakeImg("square.png", 150, 150, true, t);

            // The sign shows which argument has the larger value: wide has fewer pixels (negative)
            // and a smaller file (negative) but is one day newer (positive).
            Assert.True(DicernFunctions.Get("解像度")(wide, square) < 0);
            Assert.True(DicernFunctions.Get("ファイルサイズ")(wide, square) < 0);
            Assert.True(DicernFunctions.Get("更新日時")(wide, square) > 0);
            Assert.Equal(0, DicernFunctions.Get("解像度")(wide, wide));
            // Empty, null and unknown names all return null.
            Assert.Null(DicernFunctions.Get(""));
            Assert.Null(DicernFunctions.Get(null));
            Assert.Null(DicernFunctions.Get("画素数"));
        }

        [Fact]
        public void CompDiff_FirstDeciding_FunctionGivesVerdict()
        {
            DateTime t = new DateTime(2020, 1, 1);
            ImgData left = MakeImg("left.png", 100, 100, false, t);
            ImgData right = MakeImg("right.png", 80, 80, true, t);
            UcImgInfo infoL = Info(left);
            UcImgInfo infoR = Info(right);

            //判別関数なし(空・未知の名前は追加されない)なら判定なし
            infoR.ClearPriorityDicern();
            infoR.AddPriorityDicern("");
            infoR.AddPriorityDicern("不明");
            infoR.CompDiff(infoL);
            // With no usable functions there is no verdict.
            Assert.Equal("", Verdict(infoR));

            //同じ更新日時では決まらず、次のファイルサイズで右(大きい)を残す
            infoR.AddPriorityDicern("更新日時");
            infoR.CompDiff(infoL);
            Assert.Equal("", Verdict(infoR));
            infoR.AddPriorityDicern("ファイルサイズ");
            infoR.AddPriorityDicern("解像度");
            // Functions are tried in the order added. ファイルサイズ decides first: the noisy right file
            // is larger, so the right image is kept.
            infoR.CompDiff(infoL);
            Assert.Equal("残す", Verdict(infoR));

            //解像度が先なら左(画素数が多い)を残す
            infoR.ClearPriorityDicern();
            infoR.AddPriorityDicern("解像度");
            infoR.AddPriorityDicern("ファイルサイズ");
            infoR.CompDiff(infoL);
            // With 解像度 first, the left image's 10,000 pixels beat the right's 6,400, so the right
            // image becomes a deletion candidate.
            Assert.Equal("削除候補", Verdict(infoR));

            //大きい値だけに印
            Assert.Equal(Color.Red, infoR.Controls["lblFileSize"].ForeColor);
            Assert.NotEqual(Color.Red, infoR.Controls["lblResolution"].ForeColor);
            Assert.NotEqual(Color.Red, infoR.Controls["lblLastUpdate"].ForeColor);

            //削除リスト入りで再表示しても印は残り、クリアで消える
            right.IsDelete = true;
            infoR.SetImgData(right);
            Assert.Equal(Color.Red, infoR.Controls["lblFileSize"].ForeColor);
            // Clear removes the image data, the verdict and the marks together.
            infoR.Clear();
            Assert.Null(infoR.ImgData);
            Assert.Equal("", Verdict(infoR));
            Assert.NotEqual(Color.Red, infoR.Controls["lblFileSize"].ForeColor);
        }

        [Fact]
        public void UcThumb_Clear_LeavesNoImageID()
        {
            //フォームはクリア済みのサムネイルのPathIDもImgCtrl.Containsで調べる。0は実在する画像のID
            var thumb = new UcThumb();
            thumb.Clear();
            // -1 must not match any image ID.
            Assert.Equal(-1, thumb.ImgDiff.PathID);
        }

        [Fact]
        public void UcMessage_SetPicture_ChangesOncePerWait_AndLeavesFileFree()
        {
            DateTime t = new DateTime(2020, 1, 1);
            ImgData a = MakeImg("a.png", 40, 30, false, t);
            ImgData b = MakeImg("b.png", 30, 40, true, t);
            var msg = new UcMessage();
            var pic = (PictureBox)msg.Controls["picImage"];

            // With a 60,000 ms wait, a second SetPicture inside that window leaves the first image
            // shown.
            msg.SetWait(60000);
            msg.SetPicture(a.Path);
            Image shown = pic.Image;
            Assert.NotNull(shown);
            msg.SetPicture(b.Path);
            Assert.Same(shown, pic.Image);

            //表示後もファイルは開いたままにしない
            using (new FileStream(a.Path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }

            // After ClearPicture the wait no longer blocks, so the next SetPicture shows b.png at
            // once.
            msg.ClearPicture();
            Assert.Null(pic.Image);
            msg.SetPicture(b.Path);
            Assert.NotNull(pic.Image);
        }
    }
}
