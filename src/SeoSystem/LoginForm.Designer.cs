namespace SeoSystem
{
    partial class LoginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnLogin = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAlter = new System.Windows.Forms.Button();
            this.btnFoundPwd = new System.Windows.Forms.Button();
            this.labelIsqq = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxMepwd = new System.Windows.Forms.CheckBox();
            this.btnTry = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(440, 175);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 11;
            this.btnRegister.Text = "免费注册";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(335, 175);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 10;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(362, 84);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(153, 21);
            this.txtPwd.TabIndex = 9;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(362, 43);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(153, 21);
            this.txtUserName.TabIndex = 8;
            this.txtUserName.Leave += new System.EventHandler(this.txtUserName_Leave);
            this.txtUserName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtUserName_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(303, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "密  码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(303, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "Q Q 号：";
            // 
            // btnAlter
            // 
            this.btnAlter.Location = new System.Drawing.Point(395, 6);
            this.btnAlter.Name = "btnAlter";
            this.btnAlter.Size = new System.Drawing.Size(75, 23);
            this.btnAlter.TabIndex = 12;
            this.btnAlter.Text = "修改密码";
            this.btnAlter.UseVisualStyleBackColor = true;
            this.btnAlter.Visible = false;
            this.btnAlter.Click += new System.EventHandler(this.btnAlter_Click);
            // 
            // btnFoundPwd
            // 
            this.btnFoundPwd.Location = new System.Drawing.Point(477, 6);
            this.btnFoundPwd.Name = "btnFoundPwd";
            this.btnFoundPwd.Size = new System.Drawing.Size(75, 23);
            this.btnFoundPwd.TabIndex = 13;
            this.btnFoundPwd.Text = "找回密码";
            this.btnFoundPwd.UseVisualStyleBackColor = true;
            this.btnFoundPwd.Visible = false;
            this.btnFoundPwd.Click += new System.EventHandler(this.btnFoundPwd_Click);
            // 
            // labelIsqq
            // 
            this.labelIsqq.AutoSize = true;
            this.labelIsqq.BackColor = System.Drawing.Color.Transparent;
            this.labelIsqq.ForeColor = System.Drawing.Color.Red;
            this.labelIsqq.Location = new System.Drawing.Point(360, 17);
            this.labelIsqq.Name = "labelIsqq";
            this.labelIsqq.Size = new System.Drawing.Size(0, 12);
            this.labelIsqq.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(283, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "注：密码为在本软件上注册的密码，而非QQ密码！";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(5, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(575, 84);
            this.label4.TabIndex = 16;
            this.label4.Text = "感谢你使用酷链宝友情链接工具\r\n  \r\n酷链宝友情链接工具目前处于公测期间,欢迎你对工具提出修改建议,或者发现程序BUG\r\n请发送详细描述到邮箱:feedback@mail.example\r\n\r\n由于本软件的工作性质,会访问我方或对方的网站,如遇到阻止提示访问网址域名,请选择允许,方便大家使用 \r\n官方QQ群:12345678  注册开通 疑问解答等 请加入Q群";
            // 
            // checkBoxMepwd
            // 
            this.checkBoxMepwd.AutoSize = true;
            this.checkBoxMepwd.Location = new System.Drawing.Point(362, 117);
            this.checkBoxMepwd.Name = "checkBoxMepwd";
            this.checkBoxMepwd.Size = new System.Drawing.Size(78, 16);
            this.checkBoxMepwd.TabIndex = 17;
            this.checkBoxMepwd.Text = " 记住密码";
            this.checkBoxMepwd.UseVisualStyleBackColor = true;
            // 
            // btnTry
            // 
            this.btnTry.Location = new System.Drawing.Point(335, 210);
            this.btnTry.Name = "btnTry";
            this.btnTry.Size = new System.Drawing.Size(180, 36);
            this.btnTry.TabIndex = 18;
            this.btnTry.Text = "我很懒，直接试用(部分功能)";
            this.btnTry.UseVisualStyleBackColor = true;
            this.btnTry.Click += new System.EventHandler(this.btnTry_Click);
            // 
            // LoginForm
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(582, 336);
            this.Controls.Add(this.btnTry);
            this.Controls.Add(this.checkBoxMepwd);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelIsqq);
            this.Controls.Add(this.btnFoundPwd);
            this.Controls.Add(this.btnAlter);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "酷链宝登录";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAlter;
        private System.Windows.Forms.Button btnFoundPwd;
        private System.Windows.Forms.Label labelIsqq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxMepwd;
        private System.Windows.Forms.Button btnTry;
    }
}
