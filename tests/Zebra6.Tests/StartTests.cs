/*
 * Checks start-up by calling the private Program.Main through reflection, including login and log
 * clean-up. Also checks that the main window opens each screen and that the login level decides
 * which buttons are enabled.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Fenroza.com.Zebra6;
using Fenroza.com.Zebra6.EditData.KojinDataMente;
using Fenroza.com.Zebra6.EditData.KojinList;
using Fenroza.com.Zebra6.Kanrisya;
using Fenroza.com.Zebra6.Print.FreePrint;

namespace Zebra6.Tests
{
    /// <summary>
    /// 起動 (Program.Main のログインと操作ログの自動削除) とメイン画面
    /// </summary>
    public class StartTests : TestBase
    {
        private static void RunMain(string user_id)
        {
            // Main is not public, so it is found by reflection and given the user id as its only
            // argument.
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new[] { user_id } });
            // Reopens the shared connection in case Main left it closed.
            Connect();
        }

        [Fact]
        public void KnownUserLogsInWithLevelAndCleansOldLogs()
        {
            // One entry is 40 days old and one is 5 days old, and only the newer one survives the
            // start-up clean-up.
            Scalar("insert into user_log (nichiji, user_id, tanmatsu, koui) values (now() - interval '40 days', 'admin', 'pc', 'old')");
            Scalar("insert into user_log (nichiji, user_id, tanmatsu, koui) values (now() - interval '5 days', 'admin', 'pc', 'new')");
            // Resetting the level means the later assert proves that Main set it.
            Program.User_level = 0;

            bool shown = false;
            // The timer waits until the main window is visible, then closes it, which ends Main's
            // message loop so that RunMain returns.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form main = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                if (main != null && main.Visible)
                {
                    t.Stop();
                    shown = true;
                    main.Close();
                }
            };
            t.Start();
            RunMain("user3");

            Assert.True(shown);
            Assert.Equal("user3", Program.User_id);
            Assert.Equal(3, Program.User_level);
            Assert.Equal("個人コード", Program.KojinCdName);
            Assert.Equal("new", Scalar("select string_agg(koui, ',') from user_log"));
        }

        [Fact]
        public void UnknownUserIsToldAndNothingStarts()
        {
            Answer(Ok);
            RunMain("nobody");

            Assert.Equal(new[] { "利用者が登録されていません" }, Messages);
            // The failed login leaves in place the administrator logged in by the base
            // constructor.
            Assert.Equal("admin", Program.User_id);
            Assert.Empty(Application.OpenForms.OfType<FormMain>());
        }

        [Theory]
        [InlineData("buttonKojinDataMente", typeof(FormKojinDataMente))]
        [InlineData("buttonKojinList", typeof(FormKojinList))]
        [InlineData("buttonFreePrint", typeof(FormFreePrint))]
        [InlineData("buttonTextIO", typeof(FormTextIO))]
        public void MainWindowOpensEachScreen(string button, Type screen)
        {
            FormMain main = Show(new FormMain());
            Type opened = null;
            // Each button opens its screen modally, and the answer records the screen's type and
            // closes it.
            Answer(f => { opened = f.GetType(); f.Close(); });

            Click(main, button);

            Assert.Equal(screen, opened);
        }

        [Fact]
        public void FileInputOutputIsOnlyForTheAdministrator()
        {
            Program.Login("user3");
            FormMain main = Show(new FormMain());

            Assert.False(Find<Button>(main, "buttonTextIO").Enabled);
            Assert.True(Find<Button>(main, "buttonFreePrint").Enabled);
        }
    }
}
