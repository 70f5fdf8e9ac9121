// 仮置き (placeholder): issue 7 replaces this file.
using System; using System.Collections.Generic; using System.Windows.Forms;
namespace LazyImageDiff {
public class FrmConfig : Form {} public class FrmExclusion : Form {} public class FrmFailedList : Form { public FrmFailedList(string p, List<string> l) {} } public class AboutBox1 : Form {}
}
