/*
 * The main ribbon window's code-behind. On load it shows the logged-in user's name, picks the
 * visible ribbon tab from the user's group and admin flag, and starts a clock that refreshes the
 * dashboard labels every second. Most ribbon buttons close every MDI child and open one new child
 * inside this form; the others show a modal dialog that is disposed once it returns. Closing
 * writes one logout log entry, then either shows a new login window or exits the application,
 * depending on _isLogout.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Threading.Tasks;

using System.Globalization;


using id.go.torlator.sidik.Helper;

using id.go.torlator.sidik.Views.Admin;
using id.go.torlator.sidik.Views.Dinas;
using Syncfusion.Windows.Forms.Tools;

namespace id.go.torlator.sidik.Views
{
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// This culture is applied only to the weekday name, so labelHari gets the Indonesian day;
        /// the time and date strings use fixed patterns.
        /// </summary>
        private readonly CultureInfo _cultureInfo = new CultureInfo("id-ID");

        /// <summary>
        /// Set only by SButtonLogout_Click after the user confirms; FormClosing reads it to choose
        /// between reopening login and exiting.
        /// </summary>
        private bool _isLogout = false;
        /// <summary>
        /// Index -20 selects the extended window style, and 0x200 is the sunken client-edge bit
        /// that RemoveChildBorder clears.
        /// </summary>
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_CLIENTEDGE = 0x00000200;
        /// <summary>
        /// With NOMOVE, NOSIZE and NOZORDER, SetWindowPos keeps position, size and stacking;
        /// FRAMECHANGED only makes Windows re-read the changed style and redraw the frame.
        /// </summary>
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOOWNERZORDER = 0x0200;
        private const uint SWP_FRAMECHANGED = 0x0020;




        #region EVENT

        public MainForm()
        {
            InitializeComponent();
            RibbonMain.Height = 175;
            PanelMain.BackColor = Globals.PrimaryBgColor; 
            
        }


        public bool ShowPanel
        {
            set => PanelMain.Visible = value;
        }

        private void SetPermission()
        {
            

            // Group "0" or the OPD-admin flag gets only the Admin tab; the early return leaves
            // SButtonDinasProsesAll untouched.
            if (Globals.UserGrup == "0" || Globals.UserOpdAdmin)
            {
                RtsAdmin.Visible = true;
                RtsDinas.Visible = false;
                return;
            }

            RtsAdmin.Visible = false;
            RtsDinas.Visible = true;

            // Groups "5", "6" and "7" enable it, so "6" gives true and "3" gives false; the
            // designer also sets this button Visible = false.
            SButtonDinasProsesAll.Enabled = Globals.UserGrup switch
            {
                "5" or "6" or "7" => true,
                _ => false,
            };
            

        }

        private void CloseChildForms()
        {
            // MdiChildren returns an array, so closing forms inside the loop does not disturb the
            // iteration; Dispose runs right after Close.
            foreach (var childForm in MdiChildren)
            {
                childForm.Close();
                childForm.Dispose();
            }
        }

        [DllImport("User32.Dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("User32.Dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos", ExactSpelling = true)]
        private static extern int SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy,
            uint uFlags);

        public void RemoveChildBorder()
        {
            // User32 is Windows' own; elsewhere (Mono) the MDI client has no such edge.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            foreach (Control c in Controls)
                if (c is MdiClient)
                {
                    var windowLong = GetWindowLong(c.Handle, GWL_EXSTYLE);
                    // Only the client-edge bit is cleared, so a style of 0x210 becomes 0x010.
                    windowLong = windowLong & ~(WS_EX_CLIENTEDGE);
                    SetWindowLong(c.Handle, GWL_EXSTYLE, windowLong);
                    SetWindowPos(c.Handle, IntPtr.Zero, 0, 0, 0, 0,
                        SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE | SWP_NOZORDER | SWP_NOOWNERZORDER |
                        SWP_FRAMECHANGED);
                    // A form has one MdiClient, so the search stops at the first match.
                    return;
                }
        }

        /// <summary>
        /// Started from Load on the UI thread, each await resumes there, so the labels can be set
        /// directly; the loop never ends on its own.
        /// </summary>
        private async Task DoTanggalJam()
        {
            while (true)
            {
                var date = DateTime.Now;
                // HH is the 24-hour clock, so 9:07 PM shows as "21:07".
                labelJam.Text = date.ToString("HH") + ":" + date.ToString("mm");
                labelHari.Text = date.ToString("dddd", _cultureInfo);
                labelTanggal.Text = date.ToString("dd/MM/yyyy");

                await Task.Delay(TimeSpan.FromSeconds(1));
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            LabelNamaUser.Text = Globals.UserNamaLengkap.ToUpper();
            SetPermission();
            _ = DoTanggalJam();
        }


        /// <summary>
        /// FormClosing can be raised again, for example by the Application.Exit call below, so this
        /// flag keeps the logout entry to one.
        /// </summary>
        private bool _writeLog = true;
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_writeLog)
            {
                var dtEnd = DateTime.Now;
                // Session length runs from Globals.UserLoginTime to the moment of closing.
                var timeDur =
                    new AppHelper().TimeDuration(Globals.UserLoginTime,
                        dtEnd);

                DebugHelper.EventLog("AUTH", "LOGOUT", "SUCCESS",
                    $"[LOGOUT] ID: #{Globals.UserId}; " +
                    $"Nama: '{Globals.UserNamaLengkap}'; Start: '{Globals.UserLoginTime:G}'; End: '{dtEnd:G}'; Duration: '{timeDur}'");

                _writeLog = false;
            }

            if (_isLogout)
            {
                var loginForm = new Login();
                loginForm.Show();
            }
            else
            {
                Application.Exit();
            }
        }


        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }



        #endregion

        #region ADMIN TOOLS


        /// <summary>
        /// Closing the existing children first keeps at most one MDI child open when a new one is
        /// opened from this handler.
        /// </summary>
        private void SButtonAdminPegawai_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            new DataPegawai
            {
                MdiParent = this
            }.Show();
        }
        
        private void SButtonAdminLayanan_Click(object sender, EventArgs e)
        {
            // Modal dialogs leave the MDI children open; using disposes the dialog once ShowDialog
            // returns.
            using (var dev = new DataLayanan())
            dev.ShowDialog();
        }

        private void SButtonAdminHasil_Click(object sender, EventArgs e)
        {
            using (var ins = new InputHasilDokumen())
            ins.ShowDialog();
        }

        private void SButtonAdminInfo_Click(object sender, EventArgs e)
        {
            using (var ins = new InputPengumuman())
            ins.ShowDialog();
        }

        private void SButtonAdminProsesHis_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            // IsShort is set in the initializer, before Show is called.
            new DataRiwayatProsesAdmin
            {
                MdiParent = this,
                IsShort = true
            }.Show();
        }



        #endregion
       
      
        #region ADMIN SHOW

        private void SButtonAdminLoket_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region ADMIN DINAS TOOLS


        private void SButtonPengajuanIn_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            new DataPengajuan
            {
                MdiParent = this
            }.Show();
        }

        private void SButtonDinasProses_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            new DataProsesPengajuan
            {
                MdiParent = this
            }.Show();
        }

        private void SButtonDinasProsesHis_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            new DataRiwayatProsesOperator
            {
                MdiParent = this
            }.Show();
        }

        private void SButtonDinasChat_Click(object sender, EventArgs e)
        {
            CloseChildForms();
            new DataChatPengajuan
            {
                MdiParent = this
            }.Show();
        }

        private void SButtonDinasProsesAll_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void SButtonLogout_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves _isLogout false and the form open.
            var dr = new NotifHelper().MsgBoxQuestion("Ganti pengguna?");
            if (dr != DialogResult.Yes) return;

            _isLogout = true;

            // Close raises FormClosing, which logs the session and then opens Login because
            // _isLogout is true.
            Close();
        }


    }
}
