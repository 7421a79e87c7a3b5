namespace AndroidResEdit
{
    partial class FormAutoUpdata
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoUpdata));
            this.pro全部进度条 = new System.Windows.Forms.ProgressBar();
            this.pro文件进度条 = new System.Windows.Forms.ProgressBar();
            this.lklbaidu = new System.Windows.Forms.LinkLabel();
            this.lbl文件大小 = new System.Windows.Forms.Label();
            this.lbl当前下载 = new System.Windows.Forms.Label();
            this.txtAutotxt = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pro全部进度条
            // 
            this.pro全部进度条.Location = new System.Drawing.Point(12, 12);
            this.pro全部进度条.Name = "pro全部进度条";
            this.pro全部进度条.Size = new System.Drawing.Size(319, 18);
            this.pro全部进度条.TabIndex = 0;
            // 
            // pro文件进度条
            // 
            this.pro文件进度条.Location = new System.Drawing.Point(12, 36);
            this.pro文件进度条.Maximum = 1000000;
            this.pro文件进度条.Name = "pro文件进度条";
            this.pro文件进度条.Size = new System.Drawing.Size(319, 18);
            this.pro文件进度条.TabIndex = 0;
            // 
            // lklbaidu
            // 
            this.lklbaidu.AutoSize = true;
            this.lklbaidu.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklbaidu.Location = new System.Drawing.Point(158, 195);
            this.lklbaidu.Name = "lklbaidu";
            this.lklbaidu.Size = new System.Drawing.Size(173, 12);
            this.lklbaidu.TabIndex = 3;
            this.lklbaidu.TabStop = true;
            this.lklbaidu.Text = "http://hi.example/norderex";
            this.lklbaidu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbaidu_LinkClicked);
            // 
            // lbl文件大小
            // 
            this.lbl文件大小.AutoSize = true;
            this.lbl文件大小.ForeColor = System.Drawing.Color.Red;
            this.lbl文件大小.Location = new System.Drawing.Point(12, 66);
            this.lbl文件大小.Name = "lbl文件大小";
            this.lbl文件大小.Size = new System.Drawing.Size(65, 12);
            this.lbl文件大小.TabIndex = 4;
            this.lbl文件大小.Text = "文件大小：";
            // 
            // lbl当前下载
            // 
            this.lbl当前下载.AutoSize = true;
            this.lbl当前下载.ForeColor = System.Drawing.Color.Red;
            this.lbl当前下载.Location = new System.Drawing.Point(12, 93);
            this.lbl当前下载.Name = "lbl当前下载";
            this.lbl当前下载.Size = new System.Drawing.Size(65, 12);
            this.lbl当前下载.TabIndex = 4;
            this.lbl当前下载.Text = "当前下载：";
            // 
            // txtAutotxt
            // 
            this.txtAutotxt.Location = new System.Drawing.Point(83, 119);
            this.txtAutotxt.Name = "txtAutotxt";
            this.txtAutotxt.Size = new System.Drawing.Size(248, 62);
            this.txtAutotxt.TabIndex = 0;
            this.txtAutotxt.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 119);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 62);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // FormAutoUpdata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 216);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtAutotxt);
            this.Controls.Add(this.lbl当前下载);
            this.Controls.Add(this.lbl文件大小);
            this.Controls.Add(this.lklbaidu);
            this.Controls.Add(this.pro文件进度条);
            this.Controls.Add(this.pro全部进度条);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoUpdata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "       AndroidResEdit 程序更新...";
            this.Load += new System.EventHandler(this.FormAutoUpdata_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar pro全部进度条;
        private System.Windows.Forms.ProgressBar pro文件进度条;
        private System.Windows.Forms.LinkLabel lklbaidu;
        private System.Windows.Forms.Label lbl文件大小;
        private System.Windows.Forms.Label lbl当前下载;
        private System.Windows.Forms.RichTextBox txtAutotxt;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
