/*
 * A dialog that changes a user's password. The click handler checks that all four fields are
 * filled and that the two new entries match. AlterPassWord then runs one parameterized UPDATE on
 * LoginUser over the shared DBHelper.connection, opening it and closing it again itself. On
 * success an information box appears and the form closes; otherwise a warning box shows the
 * message from the first step that failed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeoSystem
{
    public partial class AlterPwd : Form
    {
        public AlterPwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the empty-field check trims. The match check and the update use the raw text, so a
        /// leading or trailing space stays part of the password.
        /// </summary>
        private void btnAlter_Click(object sender, EventArgs e)
        {
            string message = "";
            if (txtQQ.Text.Trim() == "" || txtOldPwd.Text.Trim() == "" || txtNewPwd.Text.Trim() == "" || txtNewPwdAgain.Text.Trim() == "")
            {
                message = "请填写完整的信息";
            }
            else if (txtNewPwd.Text != txtNewPwdAgain.Text)
            {
                message = "两次输入的新密码不一致";
            }
            else if (this.AlterPassWord(txtQQ.Text, txtOldPwd.Text, txtNewPwd.Text, ref message))
            {
                MessageBox.Show("密码修改成功！", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }
            MessageBox.Show(message, "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Success is judged by affected rows. The WHERE needs both the QQ and the old password, so
        /// a wrong pair updates 0 rows and sets the mismatch message. Any exception sets the
        /// generic failure message and returns false.
        /// </summary>
        private bool AlterPassWord(string QQ, string oldPassWord, string newPassWord, ref string message)
        {
            bool isSuccess = false;
            SqlCommand cmd = new SqlCommand("update LoginUser set PassWord=@NewPassWord where QQ=@QQ and PassWord=@PassWord", DBHelper.connection);
            cmd.Parameters.Add(new SqlParameter("@NewPassWord", newPassWord));
            cmd.Parameters.Add(new SqlParameter("@QQ", QQ));
            cmd.Parameters.Add(new SqlParameter("@PassWord", oldPassWord));
            try
            {
                DBHelper.connection.Open();
                if (cmd.ExecuteNonQuery() < 1)
                {
                    message = "QQ号或原密码错误";
                }
                else { isSuccess = true; }
            }
            catch (Exception)
            {
                message = "修改失败！";
            }
            finally
            {
                // Closing in finally leaves the shared connection closed even after an exception,
                // so the next form that calls Open on it does not fail.
                DBHelper.connection.Close();
            }
            return isSuccess;
        }
    }
}
