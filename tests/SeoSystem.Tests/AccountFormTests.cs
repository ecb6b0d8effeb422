/*
 * Runs the registration, password-change and password-recovery windows through Ui, which types
 * into text boxes by field name, calls the click handler by reflection and returns the texts of
 * the message boxes shown. Each test then checks the stored account by actually logging in. Each
 * test uses its own QQ numbers, because reusing one would hit the duplicate check seen in the
 * registration test.
 */
using Xunit;

namespace SeoSystem.Tests
{
    [Collection("TestRun")]
    public class AccountFormTests
    {
        static bool LogsIn(string qq, string passWord)
        {
            // Login counts as a success when the login window hides itself. The main window it
            // opened is then disposed, so later lookups through Ui.MainWindow do not find a
            // leftover one.
            LoginForm form = Ui.Start();
            Ui.LogIn(form, qq, passWord);
            bool opened = !form.Visible;
            if (opened) Ui.MainWindow().Dispose();
            form.Dispose();
            return opened;
        }

        static string[] Register(string qq, string passWord, string again)
        {
            return Ui.Submit(new RegisterForm(), "btnRegister_Click", "txtQQ", qq, "txtPwd", passWord, "txtPwdAgain", again, "txtEmail", qq + "@mail.example").ToArray();
        }

        static string[] Alter(string qq, string oldPassWord, string newPassWord, string again)
        {
            return Ui.Submit(new AlterPwd(), "btnAlter_Click", "txtQQ", qq, "txtOldPwd", oldPassWord, "txtNewPwd", newPassWord, "txtNewPwdAgain", again).ToArray();
        }

        [Fact]
        public void RegisteredAccountLogsIn()
        {
            // An invalid number and then mismatched passwords are rejected without creating the
            // account, since registering 20001 still succeeds two lines later.
            Assert.Equal(new[] { "请输入正确的QQ号！" }, Register("2000x", "pw", "pw"));
            Assert.Equal(new[] { "两次输入的密码不一致" }, Register("20001", "pw", "other"));
            Assert.Equal(new[] { "注册成功！" }, Register("20001", "pw", "pw"));
            Assert.Equal("20001", UserHelper.QQ);
            Assert.Equal(new[] { "该QQ号已注册" }, Register("20001", "pw", "pw"));
            Assert.True(LogsIn("20001", "pw"));
        }

        [Fact]
        public void AlteredPasswordLogsIn()
        {
            Ui.AddUser("20011", "old");
            // Neither rejected attempt changes the password: the third call still succeeds with
            // "old".
            Assert.Equal(new[] { "两次输入的新密码不一致" }, Alter("20011", "old", "new", "other"));
            Assert.Equal(new[] { "QQ号或原密码错误" }, Alter("20011", "wrong", "new", "new"));
            Assert.Equal(new[] { "密码修改成功！" }, Alter("20011", "old", "new", "new"));
            Assert.True(LogsIn("20011", "new"));
            Assert.False(LogsIn("20011", "old"));
        }

        [Fact]
        public void FoundPasswordShowsTheRegisteredOne()
        {
            Ui.AddUser("20021", "mine");
            Assert.Equal(new[] { "QQ号与邮箱不匹配" }, Ui.Submit(new FoundPwd(), "btnFound_Click", "txtQQ", "20021", "txtEmail", "other@mail.example"));
            Assert.Equal(new[] { "您的密码是：mine" }, Ui.Submit(new FoundPwd(), "btnFound_Click", "txtQQ", "20021", "txtEmail", "20021@mail.example"));
        }
    }
}
