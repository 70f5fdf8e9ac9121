// 仮置き (placeholder): issue 9 replaces this file.
using System; using System.Collections.Generic; using System.Windows.Forms;
namespace LazyImageDiff {
public class FrmAutoDelete : Form { public FrmAutoDelete(ImgCtrl c, List<ImgData> l) {} }
public class FrmAutoDiscern : Form { public FrmAutoDiscern(ImgCtrl c, List<ImgData> l) {} }
}
