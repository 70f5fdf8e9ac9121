// 仮置き (placeholder): issue 5 replaces this file.
using System; using System.Drawing; using System.Windows.Forms;
namespace LazyImageDiff {
public class UcThumb : UserControl { public event EventHandler SelectPic; public bool Selected { get; set; } public ImgDiff ImgDiff { get { throw new System.NotImplementedException(); } }
 public void SetNotFoundImg(Image i) {} public void Clear() {} public void SetImgCtrl(ImgCtrl c) {} public void SetImgDiff(ImgDiff d) { throw new System.NotImplementedException(); } public void SetDel(bool b) {} }
public class UcImgInfo : UserControl { public ImgData ImgData { get { return null; } } public void Clear() {} public void SetImgData(ImgData d) { throw new System.NotImplementedException(); } public void CompDiff(UcImgInfo o) { throw new System.NotImplementedException(); }
 public void ClearPriorityDicern() {} public void AddPriorityDicern(string n) {} }
public class UcMessage : UserControl { public bool ProgressVisible { get; set; } public void ShowMessage(string s) {} public void SetProgressValue(int v) {} public void SetPicture(string p) {} public void SetPath(string p) {} public void ClearPicture() {} public void SetWait(int w) {} }
}
