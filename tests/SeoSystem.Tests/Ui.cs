using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SeoSystem.Tests
{
    /// <summary>The one collection of all tests: they run one at a time.</summary>
    [CollectionDefinition("TestRun")]
    public class TestRun
    {
    }

    /// <summary>
    /// Runs the forms' own handlers as a click would, closing and reading the message boxes they show.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Runs action; each message box it shows is closed and its text returned.</summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Calls a form's event handler, such as btnLogin_Click, and returns the messages it shows.</summary>
        public static List<string> Click(Form form, string handler)
        {
            return Messages(() => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>A start: the login window, shown with no message.</summary>
        public static LoginForm Start()
        {
            LoginForm form = null;
            Assert.Empty(Messages(() => { form = new LoginForm(); form.Show(); }));
            return form;
        }

        /// <summary>Types the QQ number (leaving its box) and the password, then clicks 登录.</summary>
        public static List<string> LogIn(LoginForm form, string qq, string passWord)
        {
            Type(form, "txtUserName", qq);
            Click(form, "txtUserName_Leave");
            Type(form, "txtPwd", passWord);
            return Click(form, "btnLogin_Click");
        }

        /// <summary>The main window opened last, or null.</summary>
        public static Form MainWindow()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f is global::SeoSystem.SeoSystem);
        }

        /// <summary>Types each (box, text) pair, then calls the handler.</summary>
        public static List<string> Submit(Form form, string handler, params string[] boxesAndTexts)
        {
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
            {
                Type(form, boxesAndTexts[i], boxesAndTexts[i + 1]);
            }
            return Click(form, handler);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Type(Form form, string box, string text)
        {
            Field<TextBox>(form, box).Text = text;
        }

        /// <summary>Runs sql on the database, its values as @p0, @p1...</summary>
        public static object Scalar(string sql, params string[] values)
        {
            using (SqlConnection connection = new SqlConnection(DBHelper.connectionString))
            {
                SqlCommand cmd = new SqlCommand(sql, connection);
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A new account, as the register window would write it.</summary>
        public static void AddUser(string qq, string passWord)
        {
            Scalar("insert into LoginUser(QQ,PassWord,Email,Logincount) values(@p0,@p1,@p2,0)", qq, passWord, qq + "@mail.example");
        }
    }
}
