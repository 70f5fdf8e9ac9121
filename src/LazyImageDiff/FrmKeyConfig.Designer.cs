namespace LazyImageDiff
{
    partial class FrmKeyConfig
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLDel = new System.Windows.Forms.Label();
            this.lblRDel = new System.Windows.Forms.Label();
            this.lblLZoom = new System.Windows.Forms.Label();
            this.lblRZoom = new System.Windows.Forms.Label();
            this.lblListUp = new System.Windows.Forms.Label();
            this.lblListDown = new System.Windows.Forms.Label();
            this.lblThmbUp = new System.Windows.Forms.Label();
            this.lblThmbDown = new System.Windows.Forms.Label();
            this.lblLZoomOrign = new System.Windows.Forms.Label();
            this.lblRZoomOrign = new System.Windows.Forms.Label();
            this.lblLDir = new System.Windows.Forms.Label();
            this.lblRDir = new System.Windows.Forms.Label();
            this.txtLDel = new System.Windows.Forms.TextBox();
            this.txtRDel = new System.Windows.Forms.TextBox();
            this.txtLZoom = new System.Windows.Forms.TextBox();
            this.txtRZoom = new System.Windows.Forms.TextBox();
            this.txtListUp = new System.Windows.Forms.TextBox();
            this.txtListDown = new System.Windows.Forms.TextBox();
            this.txtThmbUp = new System.Windows.Forms.TextBox();
            this.txtThmbDown = new System.Windows.Forms.TextBox();
            this.txtLZoomOrign = new System.Windows.Forms.TextBox();
            this.txtRZoomOrign = new System.Windows.Forms.TextBox();
            this.txtLDir = new System.Windows.Forms.TextBox();
            this.txtRDir = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLDel
            // 
            this.lblLDel.AutoSize = true;
            this.lblLDel.Location = new System.Drawing.Point(12, 15);
            this.lblLDel.Name = "lblLDel";
            this.lblLDel.Size = new System.Drawing.Size(35, 12);
            this.lblLDel.TabIndex = 14;
            this.lblLDel.Text = "左削除";
            // 
            // lblRDel
            // 
            this.lblRDel.AutoSize = true;
            this.lblRDel.Location = new System.Drawing.Point(12, 40);
            this.lblRDel.Name = "lblRDel";
            this.lblRDel.Size = new System.Drawing.Size(35, 12);
            this.lblRDel.TabIndex = 15;
            this.lblRDel.Text = "右削除";
            // 
            // lblLZoom
            // 
            this.lblLZoom.AutoSize = true;
            this.lblLZoom.Location = new System.Drawing.Point(12, 65);
            this.lblLZoom.Name = "lblLZoom";
            this.lblLZoom.Size = new System.Drawing.Size(35, 12);
            this.lblLZoom.TabIndex = 16;
            this.lblLZoom.Text = "左拡大";
            // 
            // lblRZoom
            // 
            this.lblRZoom.AutoSize = true;
            this.lblRZoom.Location = new System.Drawing.Point(12, 90);
            this.lblRZoom.Name = "lblRZoom";
            this.lblRZoom.Size = new System.Drawing.Size(35, 12);
            this.lblRZoom.TabIndex = 17;
            this.lblRZoom.Text = "右拡大";
            // 
            // lblListUp
            // 
            this.lblListUp.AutoSize = true;
            this.lblListUp.Location = new System.Drawing.Point(12, 115);
            this.lblListUp.Name = "lblListUp";
            this.lblListUp.Size = new System.Drawing.Size(35, 12);
            this.lblListUp.TabIndex = 18;
            this.lblListUp.Text = "一覧上";
            // 
            // lblListDown
            // 
            this.lblListDown.AutoSize = true;
            this.lblListDown.Location = new System.Drawing.Point(12, 140);
            this.lblListDown.Name = "lblListDown";
            this.lblListDown.Size = new System.Drawing.Size(35, 12);
            this.lblListDown.TabIndex = 19;
            this.lblListDown.Text = "一覧下";
            // 
            // lblThmbUp
            // 
            this.lblThmbUp.AutoSize = true;
            this.lblThmbUp.Location = new System.Drawing.Point(12, 165);
            this.lblThmbUp.Name = "lblThmbUp";
            this.lblThmbUp.Size = new System.Drawing.Size(35, 12);
            this.lblThmbUp.TabIndex = 20;
            this.lblThmbUp.Text = "類似上";
            // 
            // lblThmbDown
            // 
            this.lblThmbDown.AutoSize = true;
            this.lblThmbDown.Location = new System.Drawing.Point(12, 190);
            this.lblThmbDown.Name = "lblThmbDown";
            this.lblThmbDown.Size = new System.Drawing.Size(35, 12);
            this.lblThmbDown.TabIndex = 21;
            this.lblThmbDown.Text = "類似下";
            // 
            // lblLZoomOrign
            // 
            this.lblLZoomOrign.AutoSize = true;
            this.lblLZoomOrign.Location = new System.Drawing.Point(12, 215);
            this.lblLZoomOrign.Name = "lblLZoomOrign";
            this.lblLZoomOrign.Size = new System.Drawing.Size(59, 12);
            this.lblLZoomOrign.TabIndex = 22;
            this.lblLZoomOrign.Text = "左元サイズ";
            // 
            // lblRZoomOrign
            // 
            this.lblRZoomOrign.AutoSize = true;
            this.lblRZoomOrign.Location = new System.Drawing.Point(12, 240);
            this.lblRZoomOrign.Name = "lblRZoomOrign";
            this.lblRZoomOrign.Size = new System.Drawing.Size(59, 12);
            this.lblRZoomOrign.TabIndex = 23;
            this.lblRZoomOrign.Text = "右元サイズ";
            // 
            // lblLDir
            // 
            this.lblLDir.AutoSize = true;
            this.lblLDir.Location = new System.Drawing.Point(12, 265);
            this.lblLDir.Name = "lblLDir";
            this.lblLDir.Size = new System.Drawing.Size(83, 12);
            this.lblLDir.TabIndex = 24;
            this.lblLDir.Text = "左フォルダ表示";
            // 
            // lblRDir
            // 
            this.lblRDir.AutoSize = true;
            this.lblRDir.Location = new System.Drawing.Point(12, 290);
            this.lblRDir.Name = "lblRDir";
            this.lblRDir.Size = new System.Drawing.Size(83, 12);
            this.lblRDir.TabIndex = 25;
            this.lblRDir.Text = "右フォルダ表示";
            // 
            // txtLDel
            // 
            this.txtLDel.Location = new System.Drawing.Point(110, 12);
            this.txtLDel.Name = "txtLDel";
            this.txtLDel.Size = new System.Drawing.Size(130, 19);
            this.txtLDel.TabIndex = 0;
            this.txtLDel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtRDel
            // 
            this.txtRDel.Location = new System.Drawing.Point(110, 37);
            this.txtRDel.Name = "txtRDel";
            this.txtRDel.Size = new System.Drawing.Size(130, 19);
            this.txtRDel.TabIndex = 1;
            this.txtRDel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtLZoom
            // 
            this.txtLZoom.Location = new System.Drawing.Point(110, 62);
            this.txtLZoom.Name = "txtLZoom";
            this.txtLZoom.Size = new System.Drawing.Size(130, 19);
            this.txtLZoom.TabIndex = 2;
            this.txtLZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtRZoom
            // 
            this.txtRZoom.Location = new System.Drawing.Point(110, 87);
            this.txtRZoom.Name = "txtRZoom";
            this.txtRZoom.Size = new System.Drawing.Size(130, 19);
            this.txtRZoom.TabIndex = 3;
            this.txtRZoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtListUp
            // 
            this.txtListUp.Location = new System.Drawing.Point(110, 112);
            this.txtListUp.Name = "txtListUp";
            this.txtListUp.Size = new System.Drawing.Size(130, 19);
            this.txtListUp.TabIndex = 4;
            this.txtListUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtListDown
            // 
            this.txtListDown.Location = new System.Drawing.Point(110, 137);
            this.txtListDown.Name = "txtListDown";
            this.txtListDown.Size = new System.Drawing.Size(130, 19);
            this.txtListDown.TabIndex = 5;
            this.txtListDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtThmbUp
            // 
            this.txtThmbUp.Location = new System.Drawing.Point(110, 162);
            this.txtThmbUp.Name = "txtThmbUp";
            this.txtThmbUp.Size = new System.Drawing.Size(130, 19);
            this.txtThmbUp.TabIndex = 6;
            this.txtThmbUp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtThmbDown
            // 
            this.txtThmbDown.Location = new System.Drawing.Point(110, 187);
            this.txtThmbDown.Name = "txtThmbDown";
            this.txtThmbDown.Size = new System.Drawing.Size(130, 19);
            this.txtThmbDown.TabIndex = 7;
            this.txtThmbDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtLZoomOrign
            // 
            this.txtLZoomOrign.Location = new System.Drawing.Point(110, 212);
            this.txtLZoomOrign.Name = "txtLZoomOrign";
            this.txtLZoomOrign.Size = new System.Drawing.Size(130, 19);
            this.txtLZoomOrign.TabIndex = 8;
            this.txtLZoomOrign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtRZoomOrign
            // 
            this.txtRZoomOrign.Location = new System.Drawing.Point(110, 237);
            this.txtRZoomOrign.Name = "txtRZoomOrign";
            this.txtRZoomOrign.Size = new System.Drawing.Size(130, 19);
            this.txtRZoomOrign.TabIndex = 9;
            this.txtRZoomOrign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtLDir
            // 
            this.txtLDir.Location = new System.Drawing.Point(110, 262);
            this.txtLDir.Name = "txtLDir";
            this.txtLDir.Size = new System.Drawing.Size(130, 19);
            this.txtLDir.TabIndex = 10;
            this.txtLDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtRDir
            // 
            this.txtRDir.Location = new System.Drawing.Point(110, 287);
            this.txtRDir.Name = "txtRDir";
            this.txtRDir.Size = new System.Drawing.Size(130, 19);
            this.txtRDir.TabIndex = 11;
            this.txtRDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(84, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmKeyConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 355);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtRDir);
            this.Controls.Add(this.txtLDir);
            this.Controls.Add(this.txtRZoomOrign);
            this.Controls.Add(this.txtLZoomOrign);
            this.Controls.Add(this.txtThmbDown);
            this.Controls.Add(this.txtThmbUp);
            this.Controls.Add(this.txtListDown);
            this.Controls.Add(this.txtListUp);
            this.Controls.Add(this.txtRZoom);
            this.Controls.Add(this.txtLZoom);
            this.Controls.Add(this.txtRDel);
            this.Controls.Add(this.txtLDel);
            this.Controls.Add(this.lblRDir);
            this.Controls.Add(this.lblLDir);
            this.Controls.Add(this.lblRZoomOrign);
            this.Controls.Add(this.lblLZoomOrign);
            this.Controls.Add(this.lblThmbDown);
            this.Controls.Add(this.lblThmbUp);
            this.Controls.Add(this.lblListDown);
            this.Controls.Add(this.lblListUp);
            this.Controls.Add(this.lblRZoom);
            this.Controls.Add(this.lblLZoom);
            this.Controls.Add(this.lblRDel);
            this.Controls.Add(this.lblLDel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeyConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "キーコンフィグ";
            this.Load += new System.EventHandler(this.FrmKeyConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLDel;
        private System.Windows.Forms.Label lblRDel;
        private System.Windows.Forms.Label lblLZoom;
        private System.Windows.Forms.Label lblRZoom;
        private System.Windows.Forms.Label lblListUp;
        private System.Windows.Forms.Label lblListDown;
        private System.Windows.Forms.Label lblThmbUp;
        private System.Windows.Forms.Label lblThmbDown;
        private System.Windows.Forms.Label lblLZoomOrign;
        private System.Windows.Forms.Label lblRZoomOrign;
        private System.Windows.Forms.Label lblLDir;
        private System.Windows.Forms.Label lblRDir;
        private System.Windows.Forms.TextBox txtLDel;
        private System.Windows.Forms.TextBox txtRDel;
        private System.Windows.Forms.TextBox txtLZoom;
        private System.Windows.Forms.TextBox txtRZoom;
        private System.Windows.Forms.TextBox txtListUp;
        private System.Windows.Forms.TextBox txtListDown;
        private System.Windows.Forms.TextBox txtThmbUp;
        private System.Windows.Forms.TextBox txtThmbDown;
        private System.Windows.Forms.TextBox txtLZoomOrign;
        private System.Windows.Forms.TextBox txtRZoomOrign;
        private System.Windows.Forms.TextBox txtLDir;
        private System.Windows.Forms.TextBox txtRDir;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
