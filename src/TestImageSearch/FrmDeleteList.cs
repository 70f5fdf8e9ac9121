/*
 * Shows the images chosen for removal, lets the user preview each one and then delete or move them
 * all, and reports the outcome through Result. The caller passes the root folder of the search and
 * a dictionary keyed by each image's full path. The grid shows paths relative to that root and
 * keeps the full path in a hidden column, which is used as the dictionary key. The move
 * destination starts from the shared AppConfig and is saved back to Config.xml whenever the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
namespace TestImageSearch
{
    public partial class FrmDeleteList : Form
    {
        public enum DelResult
        { 
            Cancel,
            Delete,
            Move
        }

        /// <summary>
        /// Stays Cancel unless at least one file was deleted or moved, and keeps that value even
        /// when a later file fails.
        /// </summary>
        DelResult _Result = DelResult.Cancel;
        bool m_GridSetFlag;
        Dictionary<string, ImgData> _lstDelImg;
        string _SrcPath;

        public DelResult Result
        {
            get { return _Result; }
        }

        public FrmDeleteList(string sSrcPath,Dictionary<string, ImgData> delList)
        {
            InitializeComponent();
            _lstDelImg = delList;
            _SrcPath = sSrcPath;
        }

        private void FrmDeleteList_Load(object sender, EventArgs e)
        {
            // Every path must start with _SrcPath: with root C:\img, the path C:\img\a\b.jpg is
            // shown as \a\b.jpg, and a path shorter than the root makes Substring throw.
            int skip = _SrcPath.Length;
            int rowindex;
            foreach (KeyValuePair<string, ImgData> kvp in _lstDelImg)
            {
                rowindex = dgv.Rows.Add();
                dgv.Rows[rowindex].Cells["Path"].Value = kvp.Value.Path.Substring(skip);
                dgv.Rows[rowindex].Cells["FullPath"].Value = kvp.Value.Path;
            }

            // Clears the designer's sample text until a row is entered.
            lblFileName.Text = "";
            lblFileSize.Text = "";
            lblHeight.Text = "";
            lblWidth.Text = "";

            Config conf = Config.GetInstance();
            {
                AppConfig appConf = conf.AppConfig;
                lblMovePath.Text = appConf.MovePath;
            }


        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDir_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // ダイアログの説明を表示する
                dlg.Description = "移動先フォルダを指定してください。";

                // [新しいフォルダ]ボタンを表示可能にするか
                dlg.ShowNewFolderButton = true;

                // ダイアログを表示
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                lblMovePath.Text = dlg.SelectedPath;
            }

        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While m_GridSetFlag is true, row changes do not update the preview.
            if (this.m_GridSetFlag)
            {
                return;
            }
            ShowGridImage(e.RowIndex);
        }

        private void ShowGridImage(int index)
        {
            try
            {
                if (index < 0)
                {
                    return;
                }
                // The hidden FullPath value is looked up as a dictionary key, so each key must
                // equal its ImgData.Path.
                string key = (string)dgv.Rows[index].Cells["FullPath"].Value;
                ImgData imgData = _lstDelImg[key];
                // LoadAsync loads the picture in the background. Errors from this call and from
                // the lookup above are only written to Trace.
                pic.LoadAsync(imgData.Path);
                lblFileName.Text = imgData.Path;
                // The format #,##0 groups thousands, so 1234567 becomes 1,234,567 with the current
                // culture's separator.
                lblFileSize.Text = imgData.FileSize.ToString("#,##0");
                lblHeight.Text = imgData.Height.ToString("#,##0");
                lblWidth.Text = imgData.Width.ToString("#,##0");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ShowGridImage Err:" + ex.Message);
            }

        }

        private void pic_DoubleClick(object sender, EventArgs e)
        {
            if (dgv.CurrentRow == null)
            {
                return;
            }
            int index = dgv.CurrentRow.Index;
            if (index < 0)
            {
                return;
            }
            string key = (string)dgv.Rows[index].Cells["FullPath"].Value;
            ImgData imgData = _lstDelImg[key];
            // The viewer opens modally at this form's top-left corner and is disposed when it
            // closes.
            using (FormImageView frmImageView = new FormImageView(imgData))
            {
                frmImageView.Top = this.Top;
                frmImageView.Left = this.Left;
                frmImageView.ShowDialog(this);
            }
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            //パス確認
            string movepath = lblMovePath.Text;

            if (string.IsNullOrEmpty(movepath))
            {
                MessageBox.Show("移動先を指定してください。");
                return;
            }
            if (!Directory.Exists(movepath))
            {
                MessageBox.Show("移動先が存在しません。");
                return;
            }

            if (MessageBox.Show("ファイルを移動します。よろしいですか？", "移動確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //移動
                try
                {
                    foreach (KeyValuePair<string, ImgData> kvp in _lstDelImg)
                    {
                        // The part of the path under _SrcPath is appended to the destination:
                        // D:\out plus C:\img\a\b.jpg from root C:\img gives D:\out\a\b.jpg, and a
                        // missing folder such as D:\out\a is created first.
                        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(movepath + kvp.Value.Path.Substring(_SrcPath.Length)));
                        // File.Move throws if the target already exists, which ends the loop with
                        // the earlier files already moved and leaves the form open.
                        File.Move(kvp.Key, movepath + kvp.Value.Path.Substring(_SrcPath.Length));
                        //途中で失敗しても、移動した分は呼び出し元で一覧から外す
                        _Result = DelResult.Move;
                    }
                    this.Close();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("btnMove_Click Err:" + ex.Message);
                    MessageBox.Show("エラーが発生しました。\r\n" + ex.Message);
                }
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ファイルを削除します。よろしいですか？", "移動確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //削除
                try
                {
                    foreach (KeyValuePair<string, ImgData> kvp in _lstDelImg)
                    {
                        // File.Delete does not throw for a file that is already gone, so such an
                        // entry still counts as deleted.
                        File.Delete(kvp.Key);
                        //途中で失敗しても、削除した分は呼び出し元で一覧から外す
                        _Result = DelResult.Delete;
                    }
                    this.Close();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("btnDel_Click Err:" + ex.Message);
                    MessageBox.Show("エラーが発生しました。\r\n" + ex.Message);
                }
            }

        }

        private void FrmDeleteList_FormClosed(object sender, FormClosedEventArgs e)
        {
            Config conf = Config.GetInstance();
            // Runs on every close, Cancel included, so whatever the label shows is written to
            // Config.xml.
            conf.AppConfig.MovePath = lblMovePath.Text;
            conf.Save();
        }
    }
}
