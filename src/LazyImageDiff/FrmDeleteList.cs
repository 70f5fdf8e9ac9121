/*
 * Shows the files in the search object's delete list in a grid and lets the user preview, delete
 * or move all of them. Load fills one row per DeleteList entry, showing the path with the
 * search-folder prefix cut off and keeping the dictionary key in a hidden column. Entering a row
 * shows its preview and details, and a double-click on the preview opens a larger view. The delete
 * and move buttons act on every entry in the list, not just the selected row, and set Result for
 * the caller. On close, the move-target folder is written back to the shared config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LazyImageDiff
{
    /// <summary>
    /// 削除リストウィンドウ
    /// </summary>
    public partial class FrmDeleteList : Form
    {
        /// <summary>
        /// 削除リストの処理結果
        /// </summary>
        public enum DelResult
        {
            /// <summary>
            /// Empty stays the value when the form closes with no file deleted or moved.
            /// </summary>
            Empty,
            Delete,
            Move
        }

        #region フィールド

        /// <summary>
        /// Set inside the delete or move loops after each file succeeds, so a failure partway still
        /// reports the work already done.
        /// </summary>
        private DelResult _result = DelResult.Empty;   //処理結果
        private ImgCtrl _imgCtrl;                       //削除リストを持つサーチオブジェクト
        /// <summary>
        /// Only its length is used, as the number of leading characters to strip from each listed
        /// path; this assumes every path begins with this folder.
        /// </summary>
        private string _srcPath;                        //検索元フォルダ

        #endregion

        #region プロパティ

        /// <summary>
        /// 処理結果（何もせずに閉じた場合はEmpty）
        /// </summary>
        public DelResult Result
        {
            get { return this._result; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="srcPath">検索元フォルダ</param>
        /// <param name="imgCtrl">削除リストを持つサーチオブジェクト</param>
        public FrmDeleteList(string srcPath, ImgCtrl imgCtrl)
        {
            InitializeComponent();
            this._imgCtrl = imgCtrl;
            this._srcPath = srcPath;
        }

        private void FrmDeleteList_Load(object sender, EventArgs e)
        {
            // Example: srcPath "C:\img" gives skip 6, so "C:\img\a\b.jpg" is shown as "\a\b.jpg".
            int skip = this._srcPath.Length;
            int rowindex;
            foreach (KeyValuePair<int, ImgData> kvp in this._imgCtrl.DeleteList)
            {
                rowindex = this.dgv.Rows.Add();
                this.dgv.Rows[rowindex].Cells["Path"].Value = kvp.Value.Path.Substring(skip);
                // Stores the int key so GetRowImgData can look the entry up again whatever the row
                // order.
                this.dgv.Rows[rowindex].Cells["PathID"].Value = kvp.Key;
            }

            // Clears the placeholder texts from the designer until a row is entered.
            this.lblFileName.Text = "";
            this.lblFileSize.Text = "";
            this.lblHeight.Text = "";
            this.lblWidth.Text = "";

            // Restores the folder saved by FrmDeleteList_FormClosed the last time this window
            // closed.
            this.lblMovePath.Text = Config.GetInstance().AppConfig.MovePath;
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
                {
                    return;
                }

                // Reached only on OK, so cancelling the dialog keeps the previous folder.
                this.lblMovePath.Text = dlg.SelectedPath;
            }
        }

        private void dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.ShowGridImage(e.RowIndex);
        }

        /// <summary>
        /// 指定行の画像と情報を表示する
        /// </summary>
        /// <param name="index">行番号</param>
        private void ShowGridImage(int index)
        {
            try
            {
                // Negative row indexes are ignored; other errors here are only written to Trace,
                // so a failed preview leaves the form silently unchanged.
                if (index < 0)
                {
                    return;
                }
                ImgData imgData = this.GetRowImgData(index);
                // The picture is loaded asynchronously from ImgPath, while the label shows Path.
                this.pic.LoadAsync(imgData.ImgPath);
                this.lblFileName.Text = imgData.Path;
                // The "#,##0" format adds thousands separators, e.g. 1234567 becomes "1,234,567".
                this.lblFileSize.Text = imgData.FileSize.ToString("#,##0");
                this.lblHeight.Text = imgData.Height.ToString("#,##0");
                this.lblWidth.Text = imgData.Width.ToString("#,##0");
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ShowGridImage Err:" + ex.Message);
            }
        }

        /// <summary>
        /// 指定行の画像データを返す
        /// </summary>
        /// <param name="index">行番号</param>
        /// <returns>画像データ</returns>
        private ImgData GetRowImgData(int index)
        {
            // The cast relies on Load having stored the key as an int.
            int pathID = (int)this.dgv.Rows[index].Cells["PathID"].Value;
            return this._imgCtrl.DeleteList[pathID];
        }

        private void pic_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the grid has no rows.
                if (this.dgv.CurrentRow == null || this.dgv.CurrentRow.Index < 0)
                {
                    return;
                }
                ImgData imgData = this.GetRowImgData(this.dgv.CurrentRow.Index);
                using (FormImageView frmImageView = new FormImageView(imgData))
                {
                    // Opens the viewer modally, owned by this form, at this form's top-left
                    // corner.
                    frmImageView.Top = this.Top;
                    frmImageView.Left = this.Left;
                    frmImageView.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "削除リスト画像表示");
            }
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            try
            {
                //パス確認
                string movepath = this.lblMovePath.Text;

                // The label text is the single source of the target folder; it starts from the
                // config and changes only through btnDir_Click.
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

                // After a confirmed move the form closes; if a move throws, the catch below keeps
                // the form open with Result possibly already Move.
                if (MessageBox.Show("ファイルを移動します。よろしいですか？", "移動確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.MoveFiles(movepath);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "削除リスト移動");
            }
        }

        /// <summary>
        /// 削除リストのファイルを検索元フォルダからの相対位置のまま移動先へ移動する
        /// （アーカイブの画像はアーカイブファイルを移動）
        /// </summary>
        /// <param name="movepath">移動先フォルダ</param>
        private void MoveFiles(string movepath)
        {
            foreach (KeyValuePair<int, ImgData> kvp in this._imgCtrl.DeleteList)
            {
                // Keeps the path relative to the search folder, e.g. movepath "D:\bk", srcPath
                // "C:\img", path "C:\img\a\b.jpg" gives "D:\bk\a\b.jpg".
                string dest = movepath + kvp.Value.Path.Substring(this._srcPath.Length);
                // Creates any missing parent folders; File.Move would throw if they did not exist.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(dest));
                File.Move(kvp.Value.Path, dest);
                //途中で失敗しても、移動した分は呼び出し元で一覧から外す
                this._result = DelResult.Move;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion runs only after the user confirms; declining leaves the form open with
                // nothing changed.
                if (MessageBox.Show("ファイルを削除します。よろしいですか？", "削除確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.DeleteFiles();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました。\r\n ErrTrace.logファイルを作者に送ると問題が解決するかもしれません。");
                LogOut.WriteTrace(ex, "削除リスト削除");
            }
        }

        /// <summary>
        /// 削除リストのファイルを削除する（アーカイブの画像はアーカイブファイルを削除）
        /// </summary>
        private void DeleteFiles()
        {
            foreach (KeyValuePair<int, ImgData> kvp in this._imgCtrl.DeleteList)
            {
                // File.Delete does not throw when the file is already gone, so such entries still
                // count as deleted.
                File.Delete(kvp.Value.Path);
                //途中で失敗しても、削除した分は呼び出し元で一覧から外す
                this._result = DelResult.Delete;
            }
        }

        private void FrmDeleteList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including cancel and after delete or move, so the shown
            // folder is saved even when it was never used.
            Config conf = Config.GetInstance();
            conf.AppConfig.MovePath = this.lblMovePath.Text;
            conf.Save();
        }

        #endregion
    }
}
