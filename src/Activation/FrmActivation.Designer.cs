namespace Activation
{
    partial class FrmActivation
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
            this.BtnBuyNow = new System.Windows.Forms.Button();
            this.BtnActLater = new System.Windows.Forms.Button();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.txtkey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnactivatenow = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnBuyNow
            // 
            this.BtnBuyNow.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnBuyNow.Location = new System.Drawing.Point(47, 158);
            this.BtnBuyNow.Name = "BtnBuyNow";
            this.BtnBuyNow.Size = new System.Drawing.Size(75, 23);
            this.BtnBuyNow.TabIndex = 0;
            this.BtnBuyNow.Text = "Buy Now";
            this.BtnBuyNow.UseVisualStyleBackColor = true;
            this.BtnBuyNow.Click += new System.EventHandler(this.BtnBuyNow_Click);
            // 
            // BtnActLater
            // 
            this.BtnActLater.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnActLater.Location = new System.Drawing.Point(386, 158);
            this.BtnActLater.Name = "BtnActLater";
            this.BtnActLater.Size = new System.Drawing.Size(102, 23);
            this.BtnActLater.TabIndex = 2;
            this.BtnActLater.Text = "Activate Later";
            this.BtnActLater.UseVisualStyleBackColor = true;
            this.BtnActLater.Click += new System.EventHandler(this.BtnActLater_Click);
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(155, 30);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(306, 20);
            this.txtemail.TabIndex = 3;
            // 
            // txtkey
            // 
            this.txtkey.Location = new System.Drawing.Point(155, 96);
            this.txtkey.Name = "txtkey";
            this.txtkey.Size = new System.Drawing.Size(306, 20);
            this.txtkey.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(49, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Email Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(47, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Activation Key";
            // 
            // btnactivatenow
            // 
            this.btnactivatenow.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnactivatenow.Location = new System.Drawing.Point(183, 158);
            this.btnactivatenow.Name = "btnactivatenow";
            this.btnactivatenow.Size = new System.Drawing.Size(119, 23);
            this.btnactivatenow.TabIndex = 7;
            this.btnactivatenow.Text = "Activate Now";
            this.btnactivatenow.UseVisualStyleBackColor = true;
            this.btnactivatenow.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // FrmActivation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 239);
            this.Controls.Add(this.btnactivatenow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtkey);
            this.Controls.Add(this.txtemail);
            this.Controls.Add(this.BtnActLater);
            this.Controls.Add(this.BtnBuyNow);
            this.Icon = new System.Drawing.Icon("logoheader.ico");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmActivation";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activation Request";
            this.Load += new System.EventHandler(this.FrmActivation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button BtnBuyNow;
        private System.Windows.Forms.Button BtnActLater;
        private System.Windows.Forms.TextBox txtemail;
        private System.Windows.Forms.TextBox txtkey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnactivatenow;
    }
}
