/*
 * These tests drive the program's start and login path against the shared database and API. They
 * cover loading settings from the database, the update check, AuthController login filling
 * Globals, the Login window, MainForm's role tabs and clock, logout, date formatting and registry
 * settings. Most tests log in through Session.LoginAs, which loads settings first, then read back
 * Globals or rows of app_log, mstbl and pegawai. The two tests that edit seeded rows restore them
 * in a finally block, because later tests read the same rows.
 */
using AutoUpdaterDotNET;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.Extensions;
using id.go.torlator.sidik.Helper.UI.RJControls;
using id.go.torlator.sidik.Views;
using Microsoft.Win32;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace SIDIK.Tests
{
    public class StartLoginTests
    {
        [Fact]
        public async Task Start_LoadsAllowedOpdAndApiUrlFromSettings()
        {
            // Both values are reset to ones the settings would not give, so the asserts show that
            // GetPengaturan wrote them.
            Globals.AllowedOpd = 0;
            Globals.ApiAppBaseUrl = null;
            await PengaturanController.GetPengaturan();
            Assert.Equal(1, Globals.AllowedOpd);
            Assert.Equal("http://127.0.0.1:8099/api/", Globals.ApiAppBaseUrl);
        }

        [Fact]
        public void CekUpdate_TellsANewerFeedVersionFromAnOlderOne()
        {
            var feed = Path.Combine(Path.GetTempPath(), "sidik-update.xml");
            // The stored feed address is read first so the finally block can put it back.
            var original = (string)Db.Scalar("SELECT TBTXT1 FROM mstbl WHERE TBCOD = 'APP' AND TBKEY = 'UPDATE'");
            UpdateInfoEventArgs seen = null;
            CheckForUpdateEventHandler handler = args => seen = args;
            AutoUpdater.CheckForUpdateEvent += handler;
            AutoUpdater.InstalledVersion = typeof(Login).Assembly.GetName().Version;
            try
            {
                // The feed address becomes a file URI, so CekUpdate reads the temporary XML
                // written below instead of a server.
                Db.Scalar("UPDATE mstbl SET TBTXT1 = @u WHERE TBCOD = 'APP' AND TBKEY = 'UPDATE'", ("@u", new Uri(feed).AbsoluteUri));
                foreach (var (version, newer) in new[] { ("9.0.0.0", true), ("0.9.0.0", false) })
                {
                    File.WriteAllText(feed, $"<item><version>{version}</version><url>http://127.0.0.1:8099/setup.exe</url><mandatory>false</mandatory></item>");
                    // Clearing seen makes a round that raises no event fail with a null reference,
                    // instead of passing on the previous round's arguments.
                    seen = null;
                    new PengaturanController().CekUpdate();
                    Assert.Equal(newer, seen.IsUpdateAvailable);
                    // The feed says mandatory is false, yet the asserts expect Mandatory and
                    // Mode.Forced, so these must come from CekUpdate rather than the feed.
                    Assert.True(seen.Mandatory);
                    Assert.Equal(Mode.Forced, AutoUpdater.UpdateMode);
                }
            }
            finally
            {
                AutoUpdater.CheckForUpdateEvent -= handler;
                Db.Scalar("UPDATE mstbl SET TBTXT1 = @u WHERE TBCOD = 'APP' AND TBKEY = 'UPDATE'", ("@u", original));
            }
        }

        [Fact]
        public async Task Login_FillsTheUserFromTheEmployeeRow()
        {
            Assert.True(await Session.LoginAs("2222"));
            Assert.Equal(2, Globals.UserId);
            Assert.Equal("Andi Operator", Globals.UserNamaLengkap);
            Assert.Equal("Staf Pelayanan", Globals.UserJabatan);
            Assert.Equal("andi@example.org", Globals.UserEmail);
            Assert.Equal("2", Globals.UserGrup);
            Assert.Equal(1, Globals.UserOpdId);
            Assert.False(Globals.UserOpdAdmin);
            Assert.NotNull(Globals.ApiToken);
        }

        [Fact]
        public async Task Login_RefusesAWrongPasswordAndAnotherOpd()
        {
            // The password is checked first. NIK 4444 is then refused for its OPD, and ModalAnswer
            // captures the message box that says so.
            Assert.False(await Session.LoginAs("2222", "salah"));
            using (var box = new ModalAnswer())
            {
                Assert.False(await Session.LoginAs("4444"));
                Assert.Contains("tidak diizinkan", box.All);
            }
        }

        [Fact]
        public async Task Login_OnlyColumnSevenEqualToOneMakesAnOpdAdmin()
        {
            try
            {
                Assert.True(await Session.LoginAs("1111"));
                Assert.True(Globals.UserOpdAdmin);
                // The value '2' is still non-empty, so this shows that only '1' grants OPD admin.
                Db.Scalar("UPDATE pegawai SET opd_admin = '2' WHERE nik = '1111'");
                Assert.True(await Session.LoginAs("1111"));
                Assert.False(Globals.UserOpdAdmin);
            }
            finally { Db.Scalar("UPDATE pegawai SET opd_admin = '1' WHERE nik = '1111'"); }
        }

        [Fact]
        public void LoginWindow_LogsEventsAndOpensMainForm()
        {
            var previous = System.Threading.SynchronizationContext.Current;
            // Awaits inside the window's handlers post back to UiContext, and WaitFor runs them.
            // Without it they would never resume. The previous context is restored at the end.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new UiContext());
            var login = new Login();
            login.Show();
            // Showing the window loads settings asynchronously, and the login button needs the API
            // address.
            Session.WaitFor(() => Globals.ApiAppBaseUrl != null);
            // app_log is shared and keeps growing, so the test compares counts before and after
            // rather than absolute numbers.
            var failed = Db.Count("SELECT COUNT(*) FROM app_log WHERE event = 'AUTH' AND result = 'FAILED' AND user_id = 0");
            // Focus leaves the NIK box and comes back (a window manager activating the window
            // does this), then the user types into it.
            var nik = Session.Field<RjTextBox>(login, "TextNik");
            login.ActiveControl = null;
            login.ActiveControl = nik;
            // Setting the inner TextBox stands in for typing into the custom control.
            Session.Field<TextBox>(nik, "_textBox").Text = "2222";
            Session.Field<RjTextBox>(login, "TextPassword").Texts = "salah";
            using (var box = new ModalAnswer())
            {
                Session.Field<RjButton>(login, "ButtonLogin").PerformClick();
                // The message box appears once the failed attempt has been handled, so its text
                // marks when the log row can be counted.
                Session.WaitFor(() => box.Texts.Count > 0);
            }
            Assert.Equal(failed + 1, Db.Count("SELECT COUNT(*) FROM app_log WHERE event = 'AUTH' AND result = 'FAILED' AND user_id = 0"));
            Assert.True(login.Visible);

            var success = Db.Count("SELECT COUNT(*) FROM app_log WHERE event = 'AUTH' AND ket_event = 'LOGIN' AND result = 'SUCCESS' AND user_id = 2");
            Session.Field<RjTextBox>(login, "TextPassword").Texts = "sidik123";
            Session.Field<RjButton>(login, "ButtonLogin").PerformClick();
            // A successful login hides the window rather than closing it.
            Session.WaitFor(() => !login.Visible);
            // Last takes the newest MainForm, because earlier tests may leave others open.
            var main = Application.OpenForms.OfType<MainForm>().Last();
            Assert.Equal(success + 1, Db.Count("SELECT COUNT(*) FROM app_log WHERE event = 'AUTH' AND ket_event = 'LOGIN' AND result = 'SUCCESS' AND user_id = 2"));
            Assert.True((DateTime.Now - Globals.UserLoginTime).TotalMinutes < 1);
            main.Dispose();
            login.Dispose();
            System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
        }

        [Theory]
        [InlineData("1111", true)]
        [InlineData("2222", false)]
        public async Task MainForm_ShowsTheTabOfTheUsersRoleAndRunsTheClock(string nik, bool admin)
        {
            Assert.True(await Session.LoginAs(nik));
            using (var main = new MainForm())
            {
                // The time is taken before Show, so the clock's first tick cannot be earlier than
                // it.
                var shown = DateTime.Now;
                main.Show();
                // The clock shows the time of the show, or of a moment later at a minute's turn.
                string[] At(string format) => new[] { shown.ToString(format), DateTime.Now.ToString(format) };
                // Admins see only the admin tab and other users only the OPD tab, as the two
                // InlineData cases check.
                Assert.Equal(admin, Session.Field<ToolStripTabItem>(main, "RtsAdmin").Visible);
                Assert.Equal(!admin, Session.Field<ToolStripTabItem>(main, "RtsDinas").Visible);
                Assert.Equal(Globals.UserNamaLengkap.ToUpper(), Session.Field<Label>(main, "LabelNamaUser").Text);
                Assert.Contains(Session.Field<Label>(main, "labelTanggal").Text, At("dd/MM/yyyy"));
                Assert.Contains(Session.Field<Label>(main, "labelJam").Text, At("HH:mm"));
            }
        }

        [Fact]
        public async Task SwitchUser_LogsOutWithTheDurationAndBringsBackLogin()
        {
            Assert.True(await Session.LoginAs("2222"));
            // Moving the login time back 90 minutes makes the logged duration begin with 01:30.
            Globals.UserLoginTime = DateTime.Now.AddMinutes(-90);
            var main = new MainForm();
            main.Show();
            var logins = Application.OpenForms.OfType<Login>().Count();
            // Yes answers the logout confirmation.
            using (new ModalAnswer(DialogResult.Yes))
            {
                Session.Call(main, "SButtonLogout_Click");
                // The form may either be disposed or only hidden, so both count as done.
                Session.WaitFor(() => main.IsDisposed || !main.Visible);
            }
            var detail = (string)Db.Scalar("SELECT detail FROM app_log WHERE ket_event = 'LOGOUT' AND user_id = 2 ORDER BY log_id DESC LIMIT 1");
            Assert.Contains("Duration: '01:30:", detail);
            // Exactly one new Login window is expected.
            Assert.Equal(logins + 1, Application.OpenForms.OfType<Login>().Count());
            // ToList copies the collection first, because disposing a form removes it from
            // OpenForms during the loop.
            foreach (var login in Application.OpenForms.OfType<Login>().ToList())
                login.Dispose();
        }

        [Fact]
        public void ToMySqlDateTime_KeepsColonsUnderTheIndonesianCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under id-ID a culture-dependent time format could change the separators, so this
            // checks that ToMySqlDateTime uses fixed colons.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("id-ID");
            try
            {
                Assert.Equal("2026-12-13 14:07:09", new DateTime(2026, 12, 13, 14, 7, 9).ToMySqlDateTime());
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
        }

        [Fact]
        public void Settings_ReadBackUnderTheProductsKey()
        {
            // The third argument names the subkey, so the value lands under RegistryRoot\Db.
            RegistryHelper.SaveSettings("Server", "db-sidik", "Db");
            Assert.Equal("db-sidik", RegistryHelper.ReadSettings("Server", "Db"));
            // Opening the key directly confirms where SaveSettings wrote the value, not just that
            // ReadSettings finds it.
            using (var key = Registry.CurrentUser.OpenSubKey(Globals.RegistryRoot + @"\Db"))
                Assert.Equal("db-sidik", key.GetValue("Server"));
            // A name that was never saved reads back as null.
            Assert.Null(RegistryHelper.ReadSettings("Tidak Ada"));
        }
    }
}
