namespace GST_TOOL
{
    partial class Form2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_getfirmList = new System.Windows.Forms.Button();
            this.cmb_firmlist = new System.Windows.Forms.ComboBox();
            this.txt_serverurl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Password = new System.Windows.Forms.TextBox();
            this.txt_username = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_loginme = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txt_email);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btn_getfirmList);
            this.panel1.Controls.Add(this.cmb_firmlist);
            this.panel1.Controls.Add(this.txt_serverurl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(440, 129);
            this.panel1.TabIndex = 0;
            // 
            // txt_email
            // 
            this.txt_email.Location = new System.Drawing.Point(93, 9);
            this.txt_email.Name = "txt_email";
            this.txt_email.Size = new System.Drawing.Size(337, 22);
            this.txt_email.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.label5.Location = new System.Drawing.Point(5, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 17);
            this.label5.TabIndex = 8;
            this.label5.Text = "Reg. Email-Id";
            // 
            // btn_getfirmList
            // 
            this.btn_getfirmList.Location = new System.Drawing.Point(332, 65);
            this.btn_getfirmList.Name = "btn_getfirmList";
            this.btn_getfirmList.Size = new System.Drawing.Size(98, 23);
            this.btn_getfirmList.TabIndex = 7;
            this.btn_getfirmList.Text = "Get Firm Name";
            this.btn_getfirmList.UseVisualStyleBackColor = true;
            this.btn_getfirmList.Click += new System.EventHandler(this.btn_getfirmList_Click);
            // 
            // cmb_firmlist
            // 
            this.cmb_firmlist.FormattingEnabled = true;
            this.cmb_firmlist.Location = new System.Drawing.Point(93, 94);
            this.cmb_firmlist.Name = "cmb_firmlist";
            this.cmb_firmlist.Size = new System.Drawing.Size(337, 23);
            this.cmb_firmlist.TabIndex = 6;
            // 
            // txt_serverurl
            // 
            this.txt_serverurl.Location = new System.Drawing.Point(93, 37);
            this.txt_serverurl.Name = "txt_serverurl";
            this.txt_serverurl.Size = new System.Drawing.Size(337, 22);
            this.txt_serverurl.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.label2.Location = new System.Drawing.Point(5, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Firm Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.label1.Location = new System.Drawing.Point(5, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Web URL";
            // 
            // txt_Password
            // 
            this.txt_Password.Location = new System.Drawing.Point(88, 37);
            this.txt_Password.Name = "txt_Password";
            this.txt_Password.PasswordChar = '#';
            this.txt_Password.Size = new System.Drawing.Size(342, 22);
            this.txt_Password.TabIndex = 8;
            // 
            // txt_username
            // 
            this.txt_username.Location = new System.Drawing.Point(88, 6);
            this.txt_username.Name = "txt_username";
            this.txt_username.Size = new System.Drawing.Size(342, 22);
            this.txt_username.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.label4.Location = new System.Drawing.Point(8, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Password";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 11.25F);
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "User Name";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txt_Password);
            this.panel2.Controls.Add(this.txt_username);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(3, 135);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 67);
            this.panel2.TabIndex = 1;
            // 
            // btn_loginme
            // 
            this.btn_loginme.Location = new System.Drawing.Point(336, 208);
            this.btn_loginme.Name = "btn_loginme";
            this.btn_loginme.Size = new System.Drawing.Size(98, 23);
            this.btn_loginme.TabIndex = 8;
            this.btn_loginme.Text = "Login";
            this.btn_loginme.UseVisualStyleBackColor = true;
            this.btn_loginme.Click += new System.EventHandler(this.btn_loginme_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(447, 237);
            this.Controls.Add(this.btn_loginme);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "USER LOGIN ( 23-02-2023 )";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_firmlist;
        private System.Windows.Forms.TextBox txt_serverurl;
        private System.Windows.Forms.TextBox txt_Password;
        private System.Windows.Forms.TextBox txt_username;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_getfirmList;
        private System.Windows.Forms.Button btn_loginme;
        private System.Windows.Forms.TextBox txt_email;
        private System.Windows.Forms.Label label5;
    }
}
