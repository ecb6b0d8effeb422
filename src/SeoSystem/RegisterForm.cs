/*
 * A registration dialog. The click handler checks that every field is filled, that the QQ number
 * has the right format and that both password entries match. Register then checks for an existing
 * row and inserts a new LoginUser record over the shared DBHelper.connection. On success the new
 * QQ is stored in UserHelper.QQ before the form closes; otherwise the first failure's message is
 * shown.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SeoSystem
{
    public partial class RegisterForm : Form
    {
        public RegisterForm()
        {
            InitializeComponent();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string message = "";
            if (txtQQ.Text.Trim() == "" || txtPwd.Text.Trim() == "" || txtPwdAgain.Text.Trim() == "" || txtEmail.Text.Trim() == "")
            {
                message = "请填写完整的注册信息";
            }
            else if (!Regex.IsMatch(txtQQ.Text, @"^[0-9]{5,10}$"))
            {
                message = "请输入正确的QQ号！";
            }
            else if (txtPwd.Text != txtPwdAgain.Text)
            {
                message = "两次输入的密码不一致";
            }
            else if (this.Register(txtQQ.Text, txtPwd.Text, txtEmail.Text, ref message))
            {
                MessageBox.Show("注册成功！", "注册提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                UserHelper.QQ = txtQQ.Text;
                this.Close();
                return;
            }
            MessageBox.Show(message, "注册提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private bool Register(string QQ, string passWord, string email, ref string message)
        {
            bool isSuccess = false;
            SqlCommand cmd = new SqlCommand("select count(*) from LoginUser where QQ=@QQ", DBHelper.connection);
            cmd.Parameters.Add(new SqlParameter("@QQ", QQ));
            try
            {
                DBHelper.connection.Open();
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    message = "该QQ号已注册";
                }
                else
                {
                    cmd.CommandText = "insert into LoginUser(QQ,PassWord,Email,Logincount) values(@QQ,@PassWord,@Email,0)";
                    cmd.Parameters.Add(new SqlParameter("@PassWord", passWord));
                    cmd.Parameters.Add(new SqlParameter("@Email", email));
                    cmd.ExecuteNonQuery();
                    isSuccess = true;
                }
            }
            catch (Exception)
            {
                message = "注册失败！";
            }
            finally
            {
                DBHelper.connection.Close();
            }
            return isSuccess;
        }
    }
}
