/*
 * Runs the login window: it checks for updates on construction, authenticates a QQ number and
 * password against the LoginUser table, optionally remembers the credentials in an ini file, then
 * records a session code and opens the main SeoSystem form. Every database step uses the single
 * static DBHelper.connection, opening it and closing it in a finally block, so these calls must
 * not overlap. btnLogin_Click drives the order: ValidateInput, then ValidateUser, then writing ini
 * settings, then setting UserHelper.QQ, then InsertRandom. LoginForm_Load reads the same ini keys
 * back to prefill the boxes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace SeoSystem
{
    public partial class LoginForm : Form
    {
        private const string updateUrl = "http://update.example/update.xml";
        /// <summary>
        /// Result of the last checkUpdate call; true only when the server version is newer than
        /// this file's version.
        /// </summary>
        private bool isUpdate;
        /// <summary>
        /// Starts false and is only ever set to true, either by the name check in txtUserName_Leave
        /// or by a successful ValidateUser.
        /// </summary>
        private bool Isqq = false;//检测是否存在

        Ini ini = new Ini();
     
        /// <summary>
        /// This and the two fields below are filled from the update XML by checkUpdate and then
        /// used by Updater.
        /// </summary>
        string newVersion = "";//最新版本信息描述
        string download = "";

        string autoupdate = "";//自动更新程序下载地址

        public LoginForm()
        {
            // Layout is suspended while the designer controls, paint styles and background are
            // applied, then resumed once.
            this.SuspendLayout();
            InitializeComponent();
            // User painting and double buffering reduce flicker when the background image is
            // redrawn; UpdateStyles below applies these bits.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                this.BackgroundImage = global::SeoSystem.Properties.Resources.link1;
                this.ResumeLayout();
                this.UpdateStyles();
            this.Text += "  V";
            this.Text +=this.GetFileVersion();
            // Runs synchronously inside the constructor, so the network check and any download
            // happen before the form is shown.
            this.Updater();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string message = "";

            if (this.ValidateInput())
            {
                // On failure, message holds the text that ValidateUser set.
                if (this.ValidateUser(txtUserName.Text, txtPwd.Text, ref message) && Isqq)
                {
                    if (checkBoxMepwd.Checked)
                    {
                        string cipherQQ = MyEncrypt.EncryptDES(txtUserName.Text.Trim());
                        string cipherPwd = MyEncrypt.EncryptDES(txtPwd.Text.Trim());
                        string remember = MyEncrypt.EncryptDES("1");

                        // All three values pass through MyEncrypt.EncryptDES; LoginForm_Load needs
                        // all three keys non-empty to prefill.
                        ini.WriteValue("Setting", "qsxcft", cipherQQ);
                        ini.WriteValue("Setting", "wdcvgy", cipherPwd);
                        ini.WriteValue("Setting", "edcvgy", remember);
                    }
                    else
                    {
                        // The remember flag is written as plain "0", not passed through MyEncrypt.
                        ini.WriteValue("Setting", "edcvgy", "0");
                    }

                    string randomCode = new RandomCode().Generate();

                    // Must be set before InsertRandom, because GetLoginCount looks the row up by
                    // UserHelper.QQ, not by its own argument.
                    UserHelper.QQ = txtUserName.Text;
                    if (InsertRandom(randomCode, txtUserName.Text, ref message))
                    {
                        UserHelper.Random = randomCode;
                        SeoSystem frm1 = new SeoSystem();
                        frm1.Show();
                        // The login form is hidden rather than closed, so it stays alive behind
                        // the main form.
                        this.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show(message, "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                else
                {
                    MessageBox.Show(message, "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }
        /// <summary>
        /// 对员工登录时输入信息合法性进行验证
        /// </summary>
        /// <returns></returns>
        private bool ValidateInput()
        {
            // The user name is checked before the password, and focus moves to the first empty
            // box; whitespace-only text counts as empty.
            if (this.txtUserName.Text.Trim() == "")
            {
                MessageBox.Show("请输入QQ号", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtUserName.Focus();
                return false;
            }
            else if (this.txtPwd.Text.Trim() == "")
            {
                MessageBox.Show("请输入密码", "登录提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtPwd.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts rows matching both QQ and password; zero rows gives "密码错误！", and any exception
        /// gives "登录失败！", with only the exception message written to the console.
        /// </summary>
        private bool ValidateUser(string QQ, string passWord, ref string message)
        {
            bool isSuccess = true;

            string sqlText = "select count(*) from LoginUser where QQ=@QQ and PassWord=@PassWord";
            SqlCommand cmd = new SqlCommand(sqlText, DBHelper.connection);
            cmd.Parameters.Add(new SqlParameter("@QQ", QQ));
            cmd.Parameters.Add(new SqlParameter("@PassWord", passWord));
            try
            {
                DBHelper.connection.Open();
                // count(*) comes back as an int, so the direct cast holds.
                int count = (int)cmd.ExecuteScalar();
                if (count < 1)
                {
                    message = "密码错误！";
                    isSuccess = false;
                }
                else { isSuccess = true; Isqq = true; }
            }
            catch (Exception e)
            {
                message = "登录失败！";
                Console.WriteLine(e.Message);
                isSuccess = false;
            }
            finally
            {
                DBHelper.connection.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// Increments the stored login count and saves it with the new random code and the current
        /// time; for example, a stored count of 4 is written back as "5".
        /// </summary>
        private bool InsertRandom(string random, string QQ, ref string message)
        {
            int c = this.GetLoginCount();
            // GetLoginCount returns -1 on any error, which stops the update here.
            if (c >= 0)
            {
                c += 1;
            }
            else { message = "登录失败！"; return false; }

            bool flag = true;
            string sqlText = "update LoginUser set Random=@random,Logintime=@logintime,Logincount=@logincount where QQ=@QQ";
            SqlCommand cmd = new SqlCommand(sqlText, DBHelper.connection);
            cmd.Parameters.Add(new SqlParameter("@random", random));
            cmd.Parameters.Add(new SqlParameter("@QQ", QQ));
            // The time and count are sent as strings, using the current culture's DateTime format.
            cmd.Parameters.Add(new SqlParameter("@logintime", DateTime.Now.ToString()));
            cmd.Parameters.Add(new SqlParameter("@logincount", c.ToString()));
            try
            {
                DBHelper.connection.Open();
                cmd.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                message = "登录失败！";
                flag = false;
            }
            finally
            {
                DBHelper.connection.Close();
            }
            return flag;
        }

        /// <summary>
        /// A missing row makes ExecuteScalar return null, which Convert.ToInt32 turns into 0; a
        /// NULL column value throws and yields -1.
        /// </summary>
        private int GetLoginCount()
        {
            int c = -1;
            try
            {
                SqlCommand cmd = new SqlCommand("select LoginCount from LoginUser where QQ=@QQ", DBHelper.connection);
                cmd.Parameters.Add(new SqlParameter("@QQ", UserHelper.QQ));
                DBHelper.connection.Open();
                c = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch
            {
                c = -1;
            }
            finally
            {
                DBHelper.connection.Close();
            }
            return c;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            RegisterForm rg = new RegisterForm();
            rg.ShowDialog();
        }

        private void txtUserName_MouseDown(object sender, MouseEventArgs e)
        {
            // Copies the QQ number from a previous login into the box on any mouse press.
            if (UserHelper.QQ != "") this.txtUserName.Text = UserHelper.QQ;
        }

        private void btnFoundPwd_Click(object sender, EventArgs e)
        {
            FoundPwd a = new FoundPwd();
            a.ShowDialog();
        }

        private void btnAlter_Click(object sender, EventArgs e)
        {
            AlterPwd a = new AlterPwd();
            a.ShowDialog();
        }

        private string GetFileVersion()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(
              asm.Location);
            // Returns the Win32 file version of the running assembly, which checkUpdate parses
            // with Version.
            return info.FileVersion;
        }
        /// <summary>
        ////判断是否有更新
        /// </summary>
        /// <returns></returns>
        public bool checkUpdate()
        {
            try
            {
                WebClient wc = new WebClient();
                Stream st = wc.OpenRead(updateUrl);
                XmlDocument doc = new XmlDocument();
                doc.Load(st);
                st.Close();
                wc.Dispose();
                // Reads each grandchild of the root Update element: "Verson" goes to newVersion,
                // "DownLoad" to download, and any other name to autoupdate. A missing root throws
                // and lands in the catch.
                XmlNode node = doc.SelectSingleNode("Update");
                foreach (XmlNode n in node)
                {
                    foreach (XmlNode n2 in n)
                    {
                        if (n2.Name == "Verson") newVersion = n2.InnerText;
                        else if (n2.Name == "DownLoad") download = n2.InnerText;
                        else autoupdate = n2.InnerText;
                    }
                }
                if (new Version(GetFileVersion()).CompareTo(new Version(newVersion)) >= 0)
                    isUpdate = false;
                else
                    isUpdate = true;

            }
            catch (Exception)
            {
                // Any failure, from network, XML or version parsing, reports no update and shows
                // an error box.
                isUpdate = false;
                MessageBox.Show("更新出现错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isUpdate;
        }
        private void Updater()
        {
            if (checkUpdate())
            {
                // AutoUpdate.exe is downloaded from the autoupdate address only when it is not
                // already beside the executable; a failed download shows an error and skips
                // launching.
                if (!System.IO.File.Exists(Application.StartupPath + "\\AutoUpdate.exe"))
                {
                    try
                    {
                        using (WebClient wc = new WebClient())
                        {
                            string autoupdateload = Application.StartupPath + "/AutoUpdate.exe";
                            wc.DownloadFile(autoupdate, autoupdateload);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("网络连接失败，请重试！\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // The updater is started with the download address as its command-line argument,
                // and this form keeps running.
                Process.Start(Application.StartupPath + "/AutoUpdate.exe", download);
            }
        }
        private void txtUserName_Leave(object sender, EventArgs e)
        {
            if (txtUserName.Text != "")
            {
                // Accepts 5 to 10 digits only; "12345" passes, while "1234" or "12a45" show the
                // format warning without querying.
                Regex r = new Regex(@"^[0-9]{5,10}$");
                if (r.IsMatch(txtUserName.Text))
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = DBHelper.connection;
                    cmd.CommandText = "select count(*) from LoginUser where qq=@qq";
                    cmd.Parameters.Add(new SqlParameter("@qq", this.txtUserName.Text));
                    // Database errors are swallowed here, leaving the label and Isqq unchanged.
                    try
                    {
                        DBHelper.connection.Open();
                        int count = (int)cmd.ExecuteScalar();
                        if (count < 1)
                        {
                            labelIsqq.Text = "该QQ号尚未进行注册！";
                        }
                        else { labelIsqq.Text = ""; Isqq = true; }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        DBHelper.connection.Close();
                    }
                }
                else
                {
                    labelIsqq.Text = "请输入正确的QQ号！";
                }
            }
        }
        private void LoginForm_Load(object sender, EventArgs e)
        {

            string cipherQQ = this.ini.ReadValue("Setting", "qsxcft");
            string cipherPwd = this.ini.ReadValue("Setting", "wdcvgy");
            string remember = this.ini.ReadValue("Setting", "edcvgy");
            // Prefill happens only when all three keys are non-empty and the remember value
            // decrypts to "1".
            if (cipherQQ != "" && cipherPwd != "" && remember != "")
            {
                if (MyEncrypt.DecryptDES(remember) == "1")
                {
                    checkBoxMepwd.Checked = true;
                    this.txtUserName.Text = MyEncrypt.DecryptDES(cipherQQ);
                    this.txtPwd.Text = MyEncrypt.DecryptDES(cipherPwd);
                }
            }

        }
        /// <summary>
        /// Opens the main form without setting UserHelper.QQ or UserHelper.Random; any exception is
        /// shown in a message box.
        /// </summary>
        private void btnTry_Click(object sender, EventArgs e)
        {
            try
            {
                SeoSystem frm1 = new SeoSystem();
                frm1.Show();
                this.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
