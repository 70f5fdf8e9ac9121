/*
 * Shows the files that failed to load, each as a path relative to the searched folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 読込失敗リスト画面
    /// </summary>
    public partial class FrmFailedList : Form
    {
        private string _srcPath;            //検索フォルダ
        private List<string> _listFailed;   //読込に失敗したファイル

        public FrmFailedList(string srcPath, List<string> listFailed)
        {
            InitializeComponent();
            this._srcPath = srcPath;
            this._listFailed = listFailed;
        }

        private void FrmFailedList_Load(object sender, EventArgs e)
        {
            //検索フォルダからの相対パスで表示
            int skip = this._srcPath.Length;
            foreach (string path in this._listFailed)
            {
                // Each path must start with _srcPath, or Substring can throw; "C:\img\sub\a.jpg"
                // under "C:\img" shows "sub\a.jpg".
                this.lstFailed.Items.Add(path.Substring(skip).TrimStart('\\', '/'));
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
