using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SeoSystem.Tests
{
    public class LoginFormTests
    {
        static LoginForm NewLoginForm()
        {
            LoginForm form = null;
            Assert.Empty(Ui.Messages(() => form = new LoginForm()));
            return form;
        }

        static Form MainWindow()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f is global::SeoSystem.SeoSystem);
        }

        [Fact]
        public void StartShowsTheVersionInTheTitle()
        {
            Assert.Equal("酷链宝登录  V1.0.0.0", NewLoginForm().Text);
        }

        [Fact]
        public void NewerVersionDownloadsAndRunsTheUpdater()
        {
            string xml = Path.Combine(Environment.GetEnvironmentVariable("UPDATE_DIR"), "update.xml");
            string plain = File.ReadAllText(xml);
            File.Delete("AutoUpdate.exe");
            File.Delete("SeoSystem.zip");
            File.WriteAllText(xml, plain.Replace("1.0.0.0", "1.0.0.1"));
            using (Process program = Process.Start(new ProcessStartInfo("mono", "SeoSystem.exe") { UseShellExecute = false }))
            {
                for (int i = 0; i < 300 && !File.Exists("SeoSystem.zip"); i++) Thread.Sleep(100);
                program.Kill();
                File.WriteAllText(xml, plain);
            }
            Assert.True(File.Exists("AutoUpdate.exe"));
            Assert.True(File.Exists("SeoSystem.zip"), "the updater downloads the DownLoad address");
        }

        [Fact]
        public void LeavingTheQQBoxChecksTheNumber()
        {
            Ui.AddUser("10001", "secret");
            LoginForm form = NewLoginForm();
            Label label = Ui.Field<Label>(form, "labelIsqq");
            foreach (var c in new[] { ("12ab", "请输入正确的QQ号！"), ("10002", "该QQ号尚未进行注册！"), ("10001", "") })
            {
                Ui.Type(form, "txtUserName", c.Item1);
                Ui.Click(form, "txtUserName_Leave");
                Assert.Equal(c.Item2, label.Text);
            }
        }

        [Fact]
        public void LoginOpensTheMainWindowAndRecordsIt()
        {
            Ui.AddUser("10011", "secret");
            LoginForm form = NewLoginForm();
            Assert.Equal(new[] { "请输入QQ号" }, Ui.Click(form, "btnLogin_Click"));
            Ui.Type(form, "txtUserName", "10011");
            Ui.Click(form, "txtUserName_Leave");
            Ui.Type(form, "txtPwd", "wrong");
            Assert.Equal(new[] { "密码错误！" }, Ui.Click(form, "btnLogin_Click"));

            Ui.Type(form, "txtPwd", "secret");
            Assert.Empty(Ui.Click(form, "btnLogin_Click"));
            Form main = MainWindow();
            Assert.NotNull(main);
            Assert.False(form.Visible);
            Assert.Equal(UserHelper.Radom, Ui.Scalar("select Random from LoginUser where QQ=@p0", "10011"));
            Assert.Equal(1, Ui.Scalar("select Logincount from LoginUser where QQ=@p0", "10011"));
            main.Dispose();
        }

        [Fact]
        public void RememberedPasswordFillsTheNextStart()
        {
            Ui.AddUser("10021", "secret");
            LoginForm form = NewLoginForm();
            Ui.Type(form, "txtUserName", "10021");
            Ui.Click(form, "txtUserName_Leave");
            Ui.Type(form, "txtPwd", "secret");
            Ui.Field<CheckBox>(form, "checkBoxMepwd").Checked = true;
            Ui.Click(form, "btnLogin_Click");
            MainWindow().Dispose();
            Assert.DoesNotContain("secret", File.ReadAllText("SeoSystem.ini"));

            LoginForm next = NewLoginForm();
            Ui.Click(next, "LoginForm_Load");
            Assert.Equal("10021", Ui.Field<TextBox>(next, "txtUserName").Text);
            Assert.Equal("secret", Ui.Field<TextBox>(next, "txtPwd").Text);
            Assert.True(Ui.Field<CheckBox>(next, "checkBoxMepwd").Checked);
        }

        [Fact]
        public void TryOpensTheMainWindowWithoutPartner()
        {
            UserHelper.Radom = "";
            LoginForm form = NewLoginForm();
            Assert.Empty(Ui.Click(form, "btnTry_Click"));
            Form main = MainWindow();
            Assert.False(Ui.Field<TextBox>(main, "txtPartner").Enabled);
            Assert.False(form.Visible);
            main.Dispose();
        }
    }
}
