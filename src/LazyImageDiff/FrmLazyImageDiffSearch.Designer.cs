namespace LazyImageDiff
{
    partial class FrmLazyImageDiffSearch
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLazyImageDiffSearch));
            this.btnPath = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblImgCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblImgMaxCount = new System.Windows.Forms.Label();
            this.cMenuLeftImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cTSMenuItemLeftDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cTSMenuItemLeftDirOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuRightImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cTSMenuItemRightDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cTSMenuItemRightDirOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.chkSubDir = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了XToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.検索除外リストEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.キーコンフィグToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.機能ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TMenuAutoDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItemSearhFailedList = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dgvSimSrc = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastUpdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSimCnt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TopDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.picDiff = new System.Windows.Forms.PictureBox();
            this.picNotFound = new System.Windows.Forms.PictureBox();
            this.lblSrc = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDispDiff = new System.Windows.Forms.CheckBox();
            this.ucMessage1 = new LazyImageDiff.UcMessage();
            this.ucThumb4 = new LazyImageDiff.UcThumb();
            this.ucThumb1 = new LazyImageDiff.UcThumb();
            this.ucThumb3 = new LazyImageDiff.UcThumb();
            this.ucThumb2 = new LazyImageDiff.UcThumb();
            this.ucThumb5 = new LazyImageDiff.UcThumb();
            this.ucImgInfo2 = new LazyImageDiff.UcImgInfo();
            this.ucImgInfo1 = new LazyImageDiff.UcImgInfo();
            this.cMenuLeftImage.SuspendLayout();
            this.cMenuRightImage.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotFound)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(14, 27);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(75, 23);
            this.btnPath.TabIndex = 0;
            this.btnPath.Text = "フォルダ";
            this.toolTip1.SetToolTip(this.btnPath, "検索対象フォルダを指定します。");
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // lblPath
            // 
            this.lblPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPath.Location = new System.Drawing.Point(95, 27);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(507, 23);
            this.lblPath.TabIndex = 1;
            this.lblPath.Text = "path";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblPath, "検索対象フォルダ");
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(14, 57);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "検索";
            this.toolTip1.SetToolTip(this.btnSearch, "検索を開始します。");
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblImgCount
            // 
            this.lblImgCount.Location = new System.Drawing.Point(95, 63);
            this.lblImgCount.Name = "lblImgCount";
            this.lblImgCount.Size = new System.Drawing.Size(35, 12);
            this.lblImgCount.TabIndex = 3;
            this.lblImgCount.Text = "999";
            this.lblImgCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.lblImgCount, "検索済み画像ファイル数");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "/";
            // 
            // lblImgMaxCount
            // 
            this.lblImgMaxCount.AutoSize = true;
            this.lblImgMaxCount.Location = new System.Drawing.Point(153, 63);
            this.lblImgMaxCount.Name = "lblImgMaxCount";
            this.lblImgMaxCount.Size = new System.Drawing.Size(35, 12);
            this.lblImgMaxCount.TabIndex = 5;
            this.lblImgMaxCount.Text = "99999";
            this.lblImgMaxCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lblImgMaxCount, "総画像ファイル数");
            // 
            // cMenuLeftImage
            // 
            this.cMenuLeftImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cTSMenuItemLeftDel,
            this.cTSMenuItemLeftDirOpen});
            this.cMenuLeftImage.Name = "contextMenuStrip1";
            this.cMenuLeftImage.Size = new System.Drawing.Size(133, 48);
            this.cMenuLeftImage.Opened += new System.EventHandler(this.cMenuLeftImage_Opened);
            // 
            // cTSMenuItemLeftDel
            // 
            this.cTSMenuItemLeftDel.Name = "cTSMenuItemLeftDel";
            this.cTSMenuItemLeftDel.Size = new System.Drawing.Size(132, 22);
            this.cTSMenuItemLeftDel.Text = "削除";
            this.cTSMenuItemLeftDel.Click += new System.EventHandler(this.cTSMenuItemLeftDel_Click);
            // 
            // cTSMenuItemLeftDirOpen
            // 
            this.cTSMenuItemLeftDirOpen.Name = "cTSMenuItemLeftDirOpen";
            this.cTSMenuItemLeftDirOpen.Size = new System.Drawing.Size(132, 22);
            this.cTSMenuItemLeftDirOpen.Text = "フォルダを開く";
            this.cTSMenuItemLeftDirOpen.Click += new System.EventHandler(this.cTSMenuItemLeftDirOpen_Click);
            // 
            // cMenuRightImage
            // 
            this.cMenuRightImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cTSMenuItemRightDel,
            this.cTSMenuItemRightDirOpen});
            this.cMenuRightImage.Name = "cMenuRightImage";
            this.cMenuRightImage.Size = new System.Drawing.Size(133, 48);
            this.cMenuRightImage.Opened += new System.EventHandler(this.cMenuRightImage_Opened);
            // 
            // cTSMenuItemRightDel
            // 
            this.cTSMenuItemRightDel.Name = "cTSMenuItemRightDel";
            this.cTSMenuItemRightDel.Size = new System.Drawing.Size(132, 22);
            this.cTSMenuItemRightDel.Text = "削除";
            this.cTSMenuItemRightDel.Click += new System.EventHandler(this.cTSMenuItemRightDel_Click);
            // 
            // cTSMenuItemRightDirOpen
            // 
            this.cTSMenuItemRightDirOpen.Name = "cTSMenuItemRightDirOpen";
            this.cTSMenuItemRightDirOpen.Size = new System.Drawing.Size(132, 22);
            this.cTSMenuItemRightDirOpen.Text = "フォルダを開く";
            this.cTSMenuItemRightDirOpen.Click += new System.EventHandler(this.cTSMenuItemRightDirOpen_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(507, 57);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除リスト";
            this.toolTip1.SetToolTip(this.btnDelete, "削除対象ファイルを操作します。");
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkSubDir
            // 
            this.chkSubDir.AutoSize = true;
            this.chkSubDir.Location = new System.Drawing.Point(204, 62);
            this.chkSubDir.Name = "chkSubDir";
            this.chkSubDir.Size = new System.Drawing.Size(130, 16);
            this.chkSubDir.TabIndex = 35;
            this.chkSubDir.TabStop = false;
            this.chkSubDir.Text = "サブフォルダを検索する";
            this.toolTip1.SetToolTip(this.chkSubDir, "チェックするとサブフォルダを含めて検索します。");
            this.chkSubDir.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了XToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.機能ToolStripMenuItem,
            this.バージョンToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(613, 24);
            this.menuStrip1.TabIndex = 39;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.終了XToolStripMenuItem1});
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
            this.終了XToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 終了XToolStripMenuItem1
            // 
            this.終了XToolStripMenuItem1.Name = "終了XToolStripMenuItem1";
            this.終了XToolStripMenuItem1.Size = new System.Drawing.Size(109, 22);
            this.終了XToolStripMenuItem1.Text = "終了(&X)";
            this.終了XToolStripMenuItem1.Click += new System.EventHandler(this.終了XToolStripMenuItem1_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定SToolStripMenuItem1,
            this.検索除外リストEToolStripMenuItem,
            this.キーコンフィグToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // 設定SToolStripMenuItem1
            // 
            this.設定SToolStripMenuItem1.Name = "設定SToolStripMenuItem1";
            this.設定SToolStripMenuItem1.Size = new System.Drawing.Size(157, 22);
            this.設定SToolStripMenuItem1.Text = "設定(&S)";
            this.設定SToolStripMenuItem1.Click += new System.EventHandler(this.設定SToolStripMenuItem1_Click);
            // 
            // 検索除外リストEToolStripMenuItem
            // 
            this.検索除外リストEToolStripMenuItem.Name = "検索除外リストEToolStripMenuItem";
            this.検索除外リストEToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.検索除外リストEToolStripMenuItem.Text = "検索除外リスト(&E)";
            this.検索除外リストEToolStripMenuItem.Click += new System.EventHandler(this.検索除外リストEToolStripMenuItem_Click);
            // 
            // キーコンフィグToolStripMenuItem
            // 
            this.キーコンフィグToolStripMenuItem.Name = "キーコンフィグToolStripMenuItem";
            this.キーコンフィグToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.キーコンフィグToolStripMenuItem.Text = "キーコンフィグ(&K)";
            this.キーコンフィグToolStripMenuItem.Click += new System.EventHandler(this.キーコンフィグToolStripMenuItem_Click);
            // 
            // 機能ToolStripMenuItem
            // 
            this.機能ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TMenuAutoDelete,
            this.TSMenuItemSearhFailedList});
            this.機能ToolStripMenuItem.Name = "機能ToolStripMenuItem";
            this.機能ToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.機能ToolStripMenuItem.Text = "ツール(&T)";
            // 
            // TMenuAutoDelete
            // 
            this.TMenuAutoDelete.Name = "TMenuAutoDelete";
            this.TMenuAutoDelete.Size = new System.Drawing.Size(156, 22);
            this.TMenuAutoDelete.Text = "一括削除(&D)";
            this.TMenuAutoDelete.Click += new System.EventHandler(this.TMenuAutoDelete_Click);
            // 
            // TSMenuItemSearhFailedList
            // 
            this.TSMenuItemSearhFailedList.Name = "TSMenuItemSearhFailedList";
            this.TSMenuItemSearhFailedList.Size = new System.Drawing.Size(156, 22);
            this.TSMenuItemSearhFailedList.Text = "読込失敗リスト(&L)";
            this.TSMenuItemSearhFailedList.Click += new System.EventHandler(this.TSMenuItemSearhFailedList_Click);
            // 
            // バージョンToolStripMenuItem
            // 
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(78, 20);
            this.バージョンToolStripMenuItem.Text = "バージョン(&V)";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 5;
            this.vScrollBar1.Location = new System.Drawing.Point(590, 86);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(12, 378);
            this.vScrollBar1.TabIndex = 43;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // dgvSimSrc
            // 
            this.dgvSimSrc.AllowUserToAddRows = false;
            this.dgvSimSrc.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvSimSrc.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSimSrc.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSimSrc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSimSrc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSimSrc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.colFileName,
            this.colHeight,
            this.colWidth,
            this.colSize,
            this.colLastUpdate,
            this.colSimCnt,
            this.TopDiff});
            this.dgvSimSrc.EnableHeadersVisualStyles = false;
            this.dgvSimSrc.GridColor = System.Drawing.Color.White;
            this.dgvSimSrc.Location = new System.Drawing.Point(14, 86);
            this.dgvSimSrc.MultiSelect = false;
            this.dgvSimSrc.Name = "dgvSimSrc";
            this.dgvSimSrc.ReadOnly = true;
            this.dgvSimSrc.RowHeadersVisible = false;
            this.dgvSimSrc.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvSimSrc.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvSimSrc.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvSimSrc.RowTemplate.Height = 18;
            this.dgvSimSrc.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSimSrc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSimSrc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSimSrc.Size = new System.Drawing.Size(486, 111);
            this.dgvSimSrc.TabIndex = 44;
            this.toolTip1.SetToolTip(this.dgvSimSrc, "比較元画像一覧");
            this.dgvSimSrc.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSimSrc_CellMouseClick);
            this.dgvSimSrc.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSimSrc_ColumnHeaderMouseClick);
            this.dgvSimSrc.CurrentCellChanged += new System.EventHandler(this.dgvSimSrc_CurrentCellChanged);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Visible = false;
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "FileName";
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.colFileName.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFileName.HeaderText = "比較元ファイル名";
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFileName.Width = 160;
            // 
            // colHeight
            // 
            this.colHeight.DataPropertyName = "Height";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            dataGridViewCellStyle5.NullValue = null;
            this.colHeight.DefaultCellStyle = dataGridViewCellStyle5;
            this.colHeight.HeaderText = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.ReadOnly = true;
            this.colHeight.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colHeight.Width = 40;
            // 
            // colWidth
            // 
            this.colWidth.DataPropertyName = "Width";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.colWidth.DefaultCellStyle = dataGridViewCellStyle6;
            this.colWidth.HeaderText = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.ReadOnly = true;
            this.colWidth.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWidth.Width = 40;
            // 
            // colSize
            // 
            this.colSize.DataPropertyName = "Size";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.colSize.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSize.HeaderText = "Size";
            this.colSize.Name = "colSize";
            this.colSize.ReadOnly = true;
            this.colSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSize.Width = 55;
            // 
            // colLastUpdate
            // 
            this.colLastUpdate.DataPropertyName = "LastUpdate";
            dataGridViewCellStyle8.Format = "G";
            dataGridViewCellStyle8.NullValue = null;
            this.colLastUpdate.DefaultCellStyle = dataGridViewCellStyle8;
            this.colLastUpdate.HeaderText = "更新日";
            this.colLastUpdate.Name = "colLastUpdate";
            this.colLastUpdate.ReadOnly = true;
            this.colLastUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLastUpdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastUpdate.Width = 70;
            // 
            // colSimCnt
            // 
            this.colSimCnt.DataPropertyName = "SimCnt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = "0";
            this.colSimCnt.DefaultCellStyle = dataGridViewCellStyle9;
            this.colSimCnt.HeaderText = "ファイル数";
            this.colSimCnt.Name = "colSimCnt";
            this.colSimCnt.ReadOnly = true;
            this.colSimCnt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSimCnt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSimCnt.Width = 55;
            // 
            // TopDiff
            // 
            this.TopDiff.DataPropertyName = "TopDiff";
            this.TopDiff.HeaderText = "差異値";
            this.TopDiff.Name = "TopDiff";
            this.TopDiff.ReadOnly = true;
            this.TopDiff.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TopDiff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // picRight
            // 
            this.picRight.ContextMenuStrip = this.cMenuRightImage;
            this.picRight.InitialImage = ((System.Drawing.Image)(resources.GetObject("picRight.InitialImage")));
            this.picRight.Location = new System.Drawing.Point(260, 204);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(240, 180);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRight.TabIndex = 9;
            this.picRight.TabStop = false;
            this.toolTip1.SetToolTip(this.picRight, "類似画像");
            this.picRight.DoubleClick += new System.EventHandler(this.pictureBox2_DoubleClick);
            // 
            // picLeft
            // 
            this.picLeft.ContextMenuStrip = this.cMenuLeftImage;
            this.picLeft.InitialImage = ((System.Drawing.Image)(resources.GetObject("picLeft.InitialImage")));
            this.picLeft.Location = new System.Drawing.Point(14, 204);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(240, 180);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLeft.TabIndex = 7;
            this.picLeft.TabStop = false;
            this.toolTip1.SetToolTip(this.picLeft, "比較元画像");
            this.picLeft.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // picDiff
            // 
            this.picDiff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDiff.InitialImage = ((System.Drawing.Image)(resources.GetObject("picDiff.InitialImage")));
            this.picDiff.Location = new System.Drawing.Point(138, 496);
            this.picDiff.Name = "picDiff";
            this.picDiff.Size = new System.Drawing.Size(240, 180);
            this.picDiff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDiff.TabIndex = 52;
            this.picDiff.TabStop = false;
            this.toolTip1.SetToolTip(this.picDiff, "差分画像");
            // 
            // picNotFound
            // 
            this.picNotFound.Image = global::LazyImageDiff.Properties.Resources.ImageNotFound;
            this.picNotFound.Location = new System.Drawing.Point(506, 516);
            this.picNotFound.Name = "picNotFound";
            this.picNotFound.Size = new System.Drawing.Size(80, 60);
            this.picNotFound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picNotFound.TabIndex = 42;
            this.picNotFound.TabStop = false;
            this.picNotFound.Tag = "0";
            this.picNotFound.Visible = false;
            // 
            // lblSrc
            // 
            this.lblSrc.AutoSize = true;
            this.lblSrc.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSrc.Location = new System.Drawing.Point(12, 204);
            this.lblSrc.Name = "lblSrc";
            this.lblSrc.Size = new System.Drawing.Size(44, 12);
            this.lblSrc.TabIndex = 50;
            this.lblSrc.Text = "比較元";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(260, 204);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "類似画像";
            // 
            // chkDispDiff
            // 
            this.chkDispDiff.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkDispDiff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkDispDiff.Location = new System.Drawing.Point(14, 470);
            this.chkDispDiff.Name = "chkDispDiff";
            this.chkDispDiff.Size = new System.Drawing.Size(486, 20);
            this.chkDispDiff.TabIndex = 53;
            this.chkDispDiff.Text = "差分表示";
            this.chkDispDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDispDiff.UseVisualStyleBackColor = true;
            this.chkDispDiff.CheckedChanged += new System.EventHandler(this.chkDispDiff_CheckedChanged);
            // 
            // ucMessage1
            // 
            this.ucMessage1.BackColor = System.Drawing.Color.AliceBlue;
            this.ucMessage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucMessage1.Location = new System.Drawing.Point(14, 204);
            this.ucMessage1.Name = "ucMessage1";
            this.ucMessage1.ProgressVisible = true;
            this.ucMessage1.Size = new System.Drawing.Size(486, 200);
            this.ucMessage1.TabIndex = 40;
            // 
            // ucThumb4
            // 
            this.ucThumb4.BackColor = System.Drawing.SystemColors.Control;
            this.ucThumb4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucThumb4.Location = new System.Drawing.Point(506, 314);
            this.ucThumb4.Margin = new System.Windows.Forms.Padding(1);
            this.ucThumb4.Name = "ucThumb4";
            this.ucThumb4.Selected = false;
            this.ucThumb4.Size = new System.Drawing.Size(80, 74);
            this.ucThumb4.TabIndex = 48;
            this.ucThumb4.SelectPic += new System.EventHandler(this.ucThumb_SelectPic);
            // 
            // ucThumb1
            // 
            this.ucThumb1.BackColor = System.Drawing.SystemColors.Control;
            this.ucThumb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucThumb1.Location = new System.Drawing.Point(506, 86);
            this.ucThumb1.Margin = new System.Windows.Forms.Padding(1);
            this.ucThumb1.Name = "ucThumb1";
            this.ucThumb1.Selected = false;
            this.ucThumb1.Size = new System.Drawing.Size(80, 74);
            this.ucThumb1.TabIndex = 45;
            this.ucThumb1.SelectPic += new System.EventHandler(this.ucThumb_SelectPic);
            // 
            // ucThumb3
            // 
            this.ucThumb3.BackColor = System.Drawing.SystemColors.Control;
            this.ucThumb3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucThumb3.Location = new System.Drawing.Point(506, 238);
            this.ucThumb3.Margin = new System.Windows.Forms.Padding(1);
            this.ucThumb3.Name = "ucThumb3";
            this.ucThumb3.Selected = false;
            this.ucThumb3.Size = new System.Drawing.Size(80, 74);
            this.ucThumb3.TabIndex = 47;
            this.ucThumb3.SelectPic += new System.EventHandler(this.ucThumb_SelectPic);
            // 
            // ucThumb2
            // 
            this.ucThumb2.BackColor = System.Drawing.SystemColors.Control;
            this.ucThumb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucThumb2.Location = new System.Drawing.Point(506, 162);
            this.ucThumb2.Margin = new System.Windows.Forms.Padding(1);
            this.ucThumb2.Name = "ucThumb2";
            this.ucThumb2.Selected = false;
            this.ucThumb2.Size = new System.Drawing.Size(80, 74);
            this.ucThumb2.TabIndex = 46;
            this.ucThumb2.SelectPic += new System.EventHandler(this.ucThumb_SelectPic);
            // 
            // ucThumb5
            // 
            this.ucThumb5.BackColor = System.Drawing.SystemColors.Control;
            this.ucThumb5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucThumb5.Location = new System.Drawing.Point(504, 390);
            this.ucThumb5.Margin = new System.Windows.Forms.Padding(1);
            this.ucThumb5.Name = "ucThumb5";
            this.ucThumb5.Selected = false;
            this.ucThumb5.Size = new System.Drawing.Size(80, 74);
            this.ucThumb5.TabIndex = 49;
            this.ucThumb5.SelectPic += new System.EventHandler(this.ucThumb_SelectPic);
            // 
            // ucImgInfo2
            // 
            this.ucImgInfo2.BackColor = System.Drawing.SystemColors.Control;
            this.ucImgInfo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImgInfo2.Location = new System.Drawing.Point(260, 390);
            this.ucImgInfo2.Name = "ucImgInfo2";
            this.ucImgInfo2.Size = new System.Drawing.Size(240, 74);
            this.ucImgInfo2.TabIndex = 17;
            // 
            // ucImgInfo1
            // 
            this.ucImgInfo1.BackColor = System.Drawing.SystemColors.Control;
            this.ucImgInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImgInfo1.Location = new System.Drawing.Point(14, 390);
            this.ucImgInfo1.Name = "ucImgInfo1";
            this.ucImgInfo1.Size = new System.Drawing.Size(240, 74);
            this.ucImgInfo1.TabIndex = 16;
            // 
            // FrmLazyImageDiffSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 677);
            this.Controls.Add(this.ucMessage1);
            this.Controls.Add(this.picDiff);
            this.Controls.Add(this.chkDispDiff);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblSrc);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.ucThumb4);
            this.Controls.Add(this.ucThumb1);
            this.Controls.Add(this.picNotFound);
            this.Controls.Add(this.ucThumb3);
            this.Controls.Add(this.ucThumb2);
            this.Controls.Add(this.dgvSimSrc);
            this.Controls.Add(this.ucThumb5);
            this.Controls.Add(this.ucImgInfo2);
            this.Controls.Add(this.ucImgInfo1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblImgMaxCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblImgCount);
            this.Controls.Add(this.chkSubDir);
            this.Controls.Add(this.btnPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "FrmLazyImageDiffSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LazyImageDiff";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLazyImageDiffSearch_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLazyImageDiffSearch_KeyDown);
            this.cMenuLeftImage.ResumeLayout(false);
            this.cMenuRightImage.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDiff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotFound)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblImgCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblImgMaxCount;        
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private UcImgInfo ucImgInfo1;
        private UcImgInfo ucImgInfo2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ContextMenuStrip cMenuLeftImage;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemLeftDel;
        private System.Windows.Forms.ContextMenuStrip cMenuRightImage;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemRightDel;
        private System.Windows.Forms.CheckBox chkSubDir;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem1;
        private UcMessage ucMessage1;
        private System.Windows.Forms.PictureBox picNotFound;
        private System.Windows.Forms.ToolStripMenuItem 機能ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TMenuAutoDelete;
        private System.Windows.Forms.ToolStripMenuItem TSMenuItemSearhFailedList;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 検索除外リストEToolStripMenuItem;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dgvSimSrc;
        private UcThumb ucThumb1;
        private UcThumb ucThumb2;
        private UcThumb ucThumb3;
        private UcThumb ucThumb4;
        private UcThumb ucThumb5;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemLeftDirOpen;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemRightDirOpen;
        private System.Windows.Forms.ToolStripMenuItem バージョンToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem キーコンフィグToolStripMenuItem;
        private System.Windows.Forms.Label lblSrc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picDiff;
        private System.Windows.Forms.CheckBox chkDispDiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSimCnt;
        private System.Windows.Forms.DataGridViewTextBoxColumn TopDiff;
    
    
    }
}
