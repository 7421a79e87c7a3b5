namespace AndroidResEdit
{
    partial class FormAbout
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
            this.lbl关于 = new System.Windows.Forms.Label();
            this.btn确定 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl关于
            // 
            this.lbl关于.AutoSize = true;
            this.lbl关于.Location = new System.Drawing.Point(24, 24);
            this.lbl关于.Name = "lbl关于";
            this.lbl关于.Size = new System.Drawing.Size(173, 12);
            this.lbl关于.TabIndex = 0;
            this.lbl关于.Text = "AndroidResEdit 1.2 By linhai";
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(86, 56);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(75, 23);
            this.btn确定.TabIndex = 1;
            this.btn确定.Text = "确定";
            this.btn确定.UseVisualStyleBackColor = true;
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // FormAbout
            // 
            this.AcceptButton = this.btn确定;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(246, 91);
            this.Controls.Add(this.btn确定);
            this.Controls.Add(this.lbl关于);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl关于;
        private System.Windows.Forms.Button btn确定;
    }
}
