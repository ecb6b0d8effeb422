/*
 * Checks the login window: the version in its title, the update check made when it starts, number
 * validation on leaving the QQ box, how a login is recorded in LoginUser, the remembered password
 * and the trial button. The update test runs the program as a separate mono process. It edits
 * update.xml in UPDATE_DIR to advertise a higher version and writes the original text back before
 * asserting. Tests that log in dispose the main window they open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SeoSystem.Tests
{
    [Collection("TestRun")]
    public class LoginFormTests
    {
        [Fact]
        public void StartShowsTheVersionInTheTitle()
        {
            Assert.Equal("酷链宝登录  V1.0.0.0", Ui.Start().Text);
        }

        [Fact]
        public void NewerVersionDownloadsAndRunsTheUpdater()
        {
            string xml = Path.Combine(Environment.GetEnvironmentVariable("UPDATE_DIR"), "update.xml");
            string plain = File.ReadAllText(xml);
            // Both files are deleted so that finding them afterwards proves they were freshly
            // downloaded.
            File.Delete("AutoUpdate.exe");
            File.Delete("SeoSystem.zip");
            File.WriteAllText(xml, plain.Replace("1.0.0.0", "1.0.0.1"));
            using (Process program = Process.Start(new ProcessStartInfo("mono", "SeoSystem.exe") { UseShellExecute = false }))
            {
                // Waits at most 300 × 100 ms, about 30 seconds, for the package to appear.
                for (int i = 0; i < 300 && !File.Exists("SeoSystem.zip"); i++) Thread.Sleep(100);
                program.Kill();
                // update.xml is restored before any assertion, so a failing check does not leave
                // the newer version advertised for other tests.
                File.WriteAllText(xml, plain);
            }
            Assert.True(File.Exists("AutoUpdate.exe"));
            Assert.True(File.Exists("SeoSystem.zip"), "the updater downloads the DownLoad address");

            // Pointing the updater entry at a file that does not exist makes its download fail.
            // The match includes the following "<", so only that element's text is replaced.
            File.WriteAllText(xml, plain.Replace("1.0.0.0", "1.0.0.1").Replace("AutoUpdate.exe<", "Missing.exe<"));
            try
            {
                // A failed download of the updater is reported; the login window still starts.
                Assert.StartsWith("网络连接失败，请重试！", Assert.Single(Ui.Messages(() => new LoginForm().Dispose())));
            }
            finally
            {
                File.WriteAllText(xml, plain);
            }
        }

        [Fact]
        public void LeavingTheQQBoxChecksTheNumber()
        {
            Ui.AddUser("10001", "secret");
            LoginForm form = Ui.Start();
            Label label = Ui.Field<Label>(form, "labelIsqq");
            // Each pair is typed input and expected label text: a non-digit number, an
            // unregistered number, and a registered one, which clears the label.
            foreach (var c in new[] { ("12ab", "请输入正确的QQ号！"), ("10002", "该QQ号尚未进行注册！"), ("10001", "") })
            {
                Ui.Submit(form, "txtUserName_Leave", "txtUserName", c.Item1);
                Assert.Equal(c.Item2, label.Text);
            }
        }

        [Fact]
        public void LoginOpensTheMainWindowAndRecordsIt()
        {
            Ui.AddUser("10011", "secret");
            LoginForm form = Ui.Start();
            // With both boxes empty, the missing number is reported and nothing else is.
            Assert.Equal(new[] { "请输入QQ号" }, Ui.Submit(form, "btnLogin_Click", "txtUserName", "", "txtPwd", ""));
            Assert.Equal(new[] { "密码错误！" }, Ui.LogIn(form, "10011", "wrong"));
            // After a wrong password the login window stays open.
            Assert.True(form.Visible);

            Assert.Empty(Ui.LogIn(form, "10011", "secret"));
            Assert.False(form.Visible);
            Assert.True(Ui.MainWindow().Visible);
            // The Random value held in UserHelper after login is written to the user's row.
            // Logincount goes from the 0 set by AddUser to 1.
            Assert.Equal(UserHelper.Random, Ui.Scalar("select Random from LoginUser where QQ=@p0", "10011"));
            Assert.Equal(1, Ui.Scalar("select Logincount from LoginUser where QQ=@p0", "10011"));
            Ui.MainWindow().Dispose();
        }

        [Fact]
        public void RememberedPasswordFillsTheNextStart()
        {
            Ui.AddUser("10021", "secret");
            LoginForm form = Ui.Start();
            Ui.Field<CheckBox>(form, "checkBoxMepwd").Checked = true;
            Ui.LogIn(form, "10021", "secret");
            Ui.MainWindow().Dispose();
            // The remembered password must not appear as plain text in the ini file.
            Assert.DoesNotContain("secret", File.ReadAllText("SeoSystem.ini"));

            UserHelper.QQ = "";
            LoginForm next = Ui.Start();
            TextBox qq = Ui.Field<TextBox>(next, "txtUserName");
            // OnMouseDown is protected, so it is invoked by reflection to simulate a left click in
            // the QQ box. The filled number and password are checked right after it.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(qq, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Assert.Equal("10021", qq.Text);
            Assert.Equal("secret", Ui.Field<TextBox>(next, "txtPwd").Text);
            Assert.True(Ui.Field<CheckBox>(next, "checkBoxMepwd").Checked);

            // Logs in from the filled fields without leaving the QQ box.
            Assert.Empty(Ui.Click(next, "btnLogin_Click"));
            Assert.False(next.Visible);
            Ui.MainWindow().Dispose();
        }

        [Fact]
        public void TryOpensTheMainWindowWithoutPartner()
        {
            // An empty Random stands for "not logged in", the state the trial button starts from.
            UserHelper.Random = "";
            LoginForm form = Ui.Start();
            Assert.Empty(Ui.Click(form, "btnTry_Click"));
            Assert.False(form.Visible);
            // In trial mode the partner box in the main window is disabled.
            Assert.False(Ui.Field<TextBox>(Ui.MainWindow(), "txtPartner").Enabled);
            Ui.MainWindow().Dispose();
        }
    }
}
