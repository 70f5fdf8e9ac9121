// 仮置き (placeholder): issue 3 replaces this file.
using System.Drawing; using System.Windows.Forms;
namespace TestImageSearch {
public class UcImgInfo : UserControl { public void Clear() {} public void SetImgData(ImgData d) {} public void CompDiff(UcImgInfo o) {} }
public class FormImageView : Form { public FormImageView(ImgData d) {} public Size GetSize() { return Size; } public void SetSize(Size s) {} }
}
