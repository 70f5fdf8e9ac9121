namespace LazyImageDiff
{
    partial class UcThumb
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDel = new System.Windows.Forms.Label();
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.lblDiff = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.BackColor = System.Drawing.Color.White;
            this.lblDel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDel.ForeColor = System.Drawing.Color.Red;
            this.lblDel.Location = new System.Drawing.Point(4, 4);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(31, 12);
            this.lblDel.TabIndex = 2;
            this.lblDel.Text = "削除";
            this.lblDel.Visible = false;
            this.lblDel.Click += new System.EventHandler(this.UcThumb_Click);
            // 
            // picThumb
            // 
            this.picThumb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.picThumb.BackColor = System.Drawing.Color.White;
            this.picThumb.Location = new System.Drawing.Point(3, 3);
            this.picThumb.Name = "picThumb";
            this.picThumb.Size = new System.Drawing.Size(72, 52);
            this.picThumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picThumb.TabIndex = 0;
            this.picThumb.TabStop = false;
            this.picThumb.Click += new System.EventHandler(this.UcThumb_Click);
            // 
            // lblDiff
            // 
            this.lblDiff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.lblDiff.Location = new System.Drawing.Point(3, 56);
            this.lblDiff.Name = "lblDiff";
            this.lblDiff.Size = new System.Drawing.Size(72, 14);
            this.lblDiff.TabIndex = 1;
            this.lblDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDiff.Click += new System.EventHandler(this.UcThumb_Click);
            // 
            // UcThumb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lblDel);
            this.Controls.Add(this.picThumb);
            this.Controls.Add(this.lblDiff);
            this.Name = "UcThumb";
            this.Size = new System.Drawing.Size(78, 72);
            this.Click += new System.EventHandler(this.UcThumb_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.PictureBox picThumb;
        private System.Windows.Forms.Label lblDiff;
    }
}
