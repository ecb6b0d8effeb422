/*
 * A dialog that looks up a user's stored password by QQ number and email with one parameterized
 * SELECT on LoginUser over the shared DBHelper.connection. It shows the password, a mismatch note
 * or a failure note in a single message box.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeoSystem
{
    public partial class FoundPwd : Form
    {
        public FoundPwd()
        {
            InitializeComponent();
        }

        private void btnFound_Click(object sender, EventArgs e)
        {
            if (txtQQ.Text.Trim() == "" || txtEmail.Text.Trim() == "")
            {
                MessageBox.Show("请输入QQ号和邮箱", "找回密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SqlCommand cmd = new SqlCommand("select PassWord from LoginUser where QQ=@QQ and Email=@Email", DBHelper.connection);
            cmd.Parameters.Add(new SqlParameter("@QQ", txtQQ.Text));
            cmd.Parameters.Add(new SqlParameter("@Email", txtEmail.Text));
            string message = "";
            try
            {
                DBHelper.connection.Open();
                // ExecuteScalar gives null when no row matches both values, which selects the
                // mismatch text; otherwise the first row's PassWord column is appended to the
                // message.
                object passWord = cmd.ExecuteScalar();
                message = passWord == null ? "QQ号与邮箱不匹配" : "您的密码是：" + passWord;
            }
            catch (Exception)
            {
                message = "找回密码失败！";
            }
            finally
            {
                DBHelper.connection.Close();
            }
            MessageBox.Show(message, "找回密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
