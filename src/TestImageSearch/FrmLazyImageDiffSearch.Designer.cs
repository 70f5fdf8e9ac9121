namespace TestImageSearch
{
    partial class FrmLazyImageDiffSearch
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLazyImageDiffSearch));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPath = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblImgCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblImgMaxCount = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.picLeft = new System.Windows.Forms.PictureBox();
            this.cMenuRightImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cTSMenuItemRightDel = new System.Windows.Forms.ToolStripMenuItem();
            this.picRight = new System.Windows.Forms.PictureBox();
            this.dgvRight = new System.Windows.Forms.DataGridView();
            this.picThmb1 = new System.Windows.Forms.PictureBox();
            this.picThmb2 = new System.Windows.Forms.PictureBox();
            this.picThmb3 = new System.Windows.Forms.PictureBox();
            this.picThmb4 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblThmb1Del = new System.Windows.Forms.Label();
            this.lblThmb2Del = new System.Windows.Forms.Label();
            this.lblThmb3Del = new System.Windows.Forms.Label();
            this.lblThmb4Del = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.udDegrade = new System.Windows.Forms.NumericUpDown();
            this.udResolution = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cMenuLeftImage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cTSMenuItemLeftDel = new System.Windows.Forms.ToolStripMenuItem();
            this.txtAR = new TestImageSearch.TextBoxNumeric();
            this.txtThreshold = new TestImageSearch.TextBoxNumeric();
            this.ucImgInfo2 = new TestImageSearch.UcImgInfo();
            this.ucImgInfo1 = new TestImageSearch.UcImgInfo();
            this.colCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).BeginInit();
            this.cMenuRightImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDegrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udResolution)).BeginInit();
            this.cMenuLeftImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(14, 6);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(75, 23);
            this.btnPath.TabIndex = 0;
            this.btnPath.Text = "フォルダ";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(95, 11);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(27, 12);
            this.lblPath.TabIndex = 1;
            this.lblPath.Text = "path";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(14, 35);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblImgCount
            // 
            this.lblImgCount.Location = new System.Drawing.Point(95, 40);
            this.lblImgCount.Name = "lblImgCount";
            this.lblImgCount.Size = new System.Drawing.Size(35, 12);
            this.lblImgCount.TabIndex = 3;
            this.lblImgCount.Text = "999";
            this.lblImgCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(136, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "/";
            // 
            // lblImgMaxCount
            // 
            this.lblImgMaxCount.AutoSize = true;
            this.lblImgMaxCount.Location = new System.Drawing.Point(153, 40);
            this.lblImgMaxCount.Name = "lblImgMaxCount";
            this.lblImgMaxCount.Size = new System.Drawing.Size(35, 12);
            this.lblImgMaxCount.TabIndex = 5;
            this.lblImgMaxCount.Text = "99999";
            this.lblImgMaxCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(14, 82);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(240, 64);
            this.listBox1.TabIndex = 2;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // picLeft
            // 
            this.picLeft.ContextMenuStrip = this.cMenuLeftImage;
            this.picLeft.InitialImage = ((System.Drawing.Image)(resources.GetObject("picLeft.InitialImage")));
            this.picLeft.Location = new System.Drawing.Point(14, 152);
            this.picLeft.Name = "picLeft";
            this.picLeft.Size = new System.Drawing.Size(240, 180);
            this.picLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLeft.TabIndex = 7;
            this.picLeft.TabStop = false;
            this.picLeft.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            // 
            // cMenuRightImage
            // 
            this.cMenuRightImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cTSMenuItemRightDel});
            this.cMenuRightImage.Name = "contextMenuStrip1";
            this.cMenuRightImage.Size = new System.Drawing.Size(95, 26);
            // 
            // cTSMenuItemRightDel
            // 
            this.cTSMenuItemRightDel.Name = "cTSMenuItemRightDel";
            this.cTSMenuItemRightDel.Size = new System.Drawing.Size(94, 22);
            this.cTSMenuItemRightDel.Text = "削除";
            this.cTSMenuItemRightDel.Click += new System.EventHandler(this.cTSMenuItemRightDel_Click);
            // 
            // picRight
            // 
            this.picRight.ContextMenuStrip = this.cMenuRightImage;
            this.picRight.InitialImage = ((System.Drawing.Image)(resources.GetObject("picRight.InitialImage")));
            this.picRight.Location = new System.Drawing.Point(260, 152);
            this.picRight.Name = "picRight";
            this.picRight.Size = new System.Drawing.Size(240, 180);
            this.picRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picRight.TabIndex = 9;
            this.picRight.TabStop = false;
            this.picRight.DoubleClick += new System.EventHandler(this.pictureBox2_DoubleClick);
            // 
            // dgvRight
            // 
            this.dgvRight.AllowUserToAddRows = false;
            this.dgvRight.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvRight.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRight.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRight.ColumnHeadersVisible = false;
            this.dgvRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCount,
            this.colPath});
            this.dgvRight.GridColor = System.Drawing.Color.White;
            this.dgvRight.Location = new System.Drawing.Point(260, 82);
            this.dgvRight.MultiSelect = false;
            this.dgvRight.Name = "dgvRight";
            this.dgvRight.ReadOnly = true;
            this.dgvRight.RowHeadersVisible = false;
            this.dgvRight.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvRight.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvRight.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.dgvRight.RowTemplate.Height = 22;
            this.dgvRight.RowTemplate.ReadOnly = true;
            this.dgvRight.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRight.Size = new System.Drawing.Size(240, 64);
            this.dgvRight.TabIndex = 3;
            this.dgvRight.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // picThmb1
            // 
            this.picThmb1.Location = new System.Drawing.Point(506, 82);
            this.picThmb1.Name = "picThmb1";
            this.picThmb1.Size = new System.Drawing.Size(80, 60);
            this.picThmb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picThmb1.TabIndex = 12;
            this.picThmb1.TabStop = false;
            this.picThmb1.Tag = "0";
            this.picThmb1.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // picThmb2
            // 
            this.picThmb2.Location = new System.Drawing.Point(506, 150);
            this.picThmb2.Name = "picThmb2";
            this.picThmb2.Size = new System.Drawing.Size(80, 60);
            this.picThmb2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picThmb2.TabIndex = 13;
            this.picThmb2.TabStop = false;
            this.picThmb2.Tag = "1";
            this.picThmb2.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // picThmb3
            // 
            this.picThmb3.Location = new System.Drawing.Point(506, 217);
            this.picThmb3.Name = "picThmb3";
            this.picThmb3.Size = new System.Drawing.Size(80, 60);
            this.picThmb3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picThmb3.TabIndex = 14;
            this.picThmb3.TabStop = false;
            this.picThmb3.Tag = "2";
            this.picThmb3.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // picThmb4
            // 
            this.picThmb4.Location = new System.Drawing.Point(506, 283);
            this.picThmb4.Name = "picThmb4";
            this.picThmb4.Size = new System.Drawing.Size(80, 60);
            this.picThmb4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picThmb4.TabIndex = 15;
            this.picThmb4.TabStop = false;
            this.picThmb4.Tag = "3";
            this.picThmb4.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(209, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "分解レベル";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(314, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "抽出レベル";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(418, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "閾値";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(500, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "AR閾値";
            // 
            // lblThmb1Del
            // 
            this.lblThmb1Del.AutoSize = true;
            this.lblThmb1Del.BackColor = System.Drawing.Color.Transparent;
            this.lblThmb1Del.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblThmb1Del.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblThmb1Del.Location = new System.Drawing.Point(518, 130);
            this.lblThmb1Del.Name = "lblThmb1Del";
            this.lblThmb1Del.Size = new System.Drawing.Size(56, 12);
            this.lblThmb1Del.TabIndex = 27;
            this.lblThmb1Del.Text = "削除済み";
            // 
            // lblThmb2Del
            // 
            this.lblThmb2Del.AutoSize = true;
            this.lblThmb2Del.BackColor = System.Drawing.Color.Transparent;
            this.lblThmb2Del.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblThmb2Del.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblThmb2Del.Location = new System.Drawing.Point(518, 198);
            this.lblThmb2Del.Name = "lblThmb2Del";
            this.lblThmb2Del.Size = new System.Drawing.Size(56, 12);
            this.lblThmb2Del.TabIndex = 28;
            this.lblThmb2Del.Text = "削除済み";
            // 
            // lblThmb3Del
            // 
            this.lblThmb3Del.AutoSize = true;
            this.lblThmb3Del.BackColor = System.Drawing.Color.Transparent;
            this.lblThmb3Del.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblThmb3Del.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblThmb3Del.Location = new System.Drawing.Point(518, 265);
            this.lblThmb3Del.Name = "lblThmb3Del";
            this.lblThmb3Del.Size = new System.Drawing.Size(56, 12);
            this.lblThmb3Del.TabIndex = 29;
            this.lblThmb3Del.Text = "削除済み";
            // 
            // lblThmb4Del
            // 
            this.lblThmb4Del.AutoSize = true;
            this.lblThmb4Del.BackColor = System.Drawing.Color.Transparent;
            this.lblThmb4Del.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblThmb4Del.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblThmb4Del.Location = new System.Drawing.Point(518, 331);
            this.lblThmb4Del.Name = "lblThmb4Del";
            this.lblThmb4Del.Size = new System.Drawing.Size(56, 12);
            this.lblThmb4Del.TabIndex = 30;
            this.lblThmb4Del.Text = "削除済み";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(506, 388);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除リスト";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // udDegrade
            // 
            this.udDegrade.BackColor = System.Drawing.Color.White;
            this.udDegrade.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.udDegrade.Location = new System.Drawing.Point(273, 38);
            this.udDegrade.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udDegrade.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udDegrade.Name = "udDegrade";
            this.udDegrade.ReadOnly = true;
            this.udDegrade.Size = new System.Drawing.Size(27, 19);
            this.udDegrade.TabIndex = 10;
            this.udDegrade.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // udResolution
            // 
            this.udResolution.BackColor = System.Drawing.Color.White;
            this.udResolution.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.udResolution.Location = new System.Drawing.Point(378, 38);
            this.udResolution.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.udResolution.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.udResolution.Name = "udResolution";
            this.udResolution.ReadOnly = true;
            this.udResolution.Size = new System.Drawing.Size(27, 19);
            this.udResolution.TabIndex = 11;
            this.udResolution.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "比較元画像";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(258, 70);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 34;
            this.label7.Text = "類似画像";
            // 
            // cMenuLeftImage
            // 
            this.cMenuLeftImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cTSMenuItemLeftDel});
            this.cMenuLeftImage.Name = "cMenuLeftImage";
            this.cMenuLeftImage.Size = new System.Drawing.Size(95, 26);
            // 
            // cTSMenuItemLeftDel
            // 
            this.cTSMenuItemLeftDel.Name = "cTSMenuItemLeftDel";
            this.cTSMenuItemLeftDel.Size = new System.Drawing.Size(94, 22);
            this.cTSMenuItemLeftDel.Text = "削除";
            this.cTSMenuItemLeftDel.Click += new System.EventHandler(this.cTSMenuItemLeftDel_Click);
            // 
            // txtAR
            // 
            this.txtAR.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAR.IsFloat = true;
            this.txtAR.Location = new System.Drawing.Point(551, 37);
            this.txtAR.MaxLength = 4;
            this.txtAR.Name = "txtAR";
            this.txtAR.Size = new System.Drawing.Size(35, 19);
            this.txtAR.TabIndex = 13;
            this.txtAR.Text = "0.25";
            this.txtAR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtThreshold
            // 
            this.txtThreshold.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtThreshold.IsFloat = false;
            this.txtThreshold.Location = new System.Drawing.Point(450, 37);
            this.txtThreshold.MaxLength = 4;
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(44, 19);
            this.txtThreshold.TabIndex = 12;
            this.txtThreshold.Text = "1000";
            this.txtThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ucImgInfo2
            // 
            this.ucImgInfo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImgInfo2.Location = new System.Drawing.Point(260, 337);
            this.ucImgInfo2.Name = "ucImgInfo2";
            this.ucImgInfo2.Size = new System.Drawing.Size(240, 74);
            this.ucImgInfo2.TabIndex = 17;
            // 
            // ucImgInfo1
            // 
            this.ucImgInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucImgInfo1.Location = new System.Drawing.Point(14, 337);
            this.ucImgInfo1.Name = "ucImgInfo1";
            this.ucImgInfo1.Size = new System.Drawing.Size(240, 74);
            this.ucImgInfo1.TabIndex = 16;
            // 
            // colCount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCount.DefaultCellStyle = dataGridViewCellStyle4;
            this.colCount.HeaderText = "相違値";
            this.colCount.Name = "colCount";
            this.colCount.ReadOnly = true;
            this.colCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCount.Width = 40;
            // 
            // colPath
            // 
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Aquamarine;
            this.colPath.DefaultCellStyle = dataGridViewCellStyle5;
            this.colPath.HeaderText = "ファイル名";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.Width = 180;
            // 
            // FrmLazyImageDiffSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 423);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.udResolution);
            this.Controls.Add(this.udDegrade);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblThmb4Del);
            this.Controls.Add(this.lblThmb3Del);
            this.Controls.Add(this.lblThmb2Del);
            this.Controls.Add(this.lblThmb1Del);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAR);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtThreshold);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ucImgInfo2);
            this.Controls.Add(this.ucImgInfo1);
            this.Controls.Add(this.picThmb4);
            this.Controls.Add(this.picThmb3);
            this.Controls.Add(this.picThmb2);
            this.Controls.Add(this.picThmb1);
            this.Controls.Add(this.dgvRight);
            this.Controls.Add(this.picRight);
            this.Controls.Add(this.picLeft);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.lblImgMaxCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblImgCount);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLazyImageDiffSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LazyImageDiffSearch";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLeft)).EndInit();
            this.cMenuRightImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picThmb4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDegrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udResolution)).EndInit();
            this.cMenuLeftImage.ResumeLayout(false);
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
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.PictureBox picLeft;
        private System.Windows.Forms.PictureBox picRight;
        private System.Windows.Forms.DataGridView dgvRight;
        private System.Windows.Forms.PictureBox picThmb1;
        private System.Windows.Forms.PictureBox picThmb2;
        private System.Windows.Forms.PictureBox picThmb3;
        private System.Windows.Forms.PictureBox picThmb4;
        private UcImgInfo ucImgInfo1;
        private UcImgInfo ucImgInfo2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBoxNumeric txtThreshold;
        private System.Windows.Forms.Label label4;
        private TextBoxNumeric txtAR;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblThmb1Del;
        private System.Windows.Forms.Label lblThmb2Del;
        private System.Windows.Forms.Label lblThmb3Del;
        private System.Windows.Forms.Label lblThmb4Del;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.NumericUpDown udDegrade;
        private System.Windows.Forms.NumericUpDown udResolution;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ContextMenuStrip cMenuLeftImage;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemLeftDel;
        private System.Windows.Forms.ContextMenuStrip cMenuRightImage;
        private System.Windows.Forms.ToolStripMenuItem cTSMenuItemRightDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPath;
    }
}
