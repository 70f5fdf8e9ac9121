using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LazyImageDiff.Tests
{
    public class ImageViewTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "ImageViewTests_" + Guid.NewGuid().ToString("N") + ".bmp");

        public ImageViewTests()
        {
            using (Bitmap bmp = new Bitmap(64, 48, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.Orange); }
                bmp.Save(this._path, ImageFormat.Bmp);
            }
        }

        public void Dispose()
        {
            File.Delete(this._path);
        }

        /// <summary>窓を開いて LoadAsync の完了を待ち、表示している画像を返す</summary>
        private static Image Shown(Form frm)
        {
            PictureBox pic = (PictureBox)frm.Controls["pic"];
            bool done = false;
            pic.LoadCompleted += (s, e) => done = true;
            frm.Show();
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (!done && DateTime.Now < limit) { Application.DoEvents(); }
            Assert.True(done);
            return pic.Image;
        }

        [Fact]
        public void ZoomWindowsShow24BitImageAs32BitCopy()
        {
            //24ビット画像は libgdiplus が等倍で描かないので、両方の拡大窓とも32ビットの複製を表示する
            ImgData data = new ImgData(this._path, true);
            data.LoadImage(false);
            TestImageSearch.ImgData oldData = new TestImageSearch.ImgData(this._path);
            oldData.LoadImage();
            using (FormImageView frm = new FormImageView(data))
            using (TestImageSearch.FormImageView oldFrm = new TestImageSearch.FormImageView(oldData))
            {
                Image img = Shown(frm);
                Image oldImg = Shown(oldFrm);

                Assert.Equal(PixelFormat.Format32bppArgb, img.PixelFormat);
                Assert.Equal(PixelFormat.Format32bppArgb, oldImg.PixelFormat);
                Assert.Equal(Color.Orange.ToArgb(), ((Bitmap)img).GetPixel(10, 10).ToArgb());
                Assert.Equal(new Size(64, 48), oldImg.Size);
            }
        }
    }
}
