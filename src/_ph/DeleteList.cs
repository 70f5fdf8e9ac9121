// 仮置き (placeholder): issue 6 replaces this file.
using System; using System.Collections.Generic; using System.Windows.Forms;
namespace LazyImageDiff {
public class FrmDeleteList : Form { public enum DelResult { Empty, Delete, Move } public DelResult Result; public FrmDeleteList(string s, ImgCtrl c) {} }
}
