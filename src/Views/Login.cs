/*
 * Shows a sign-in window that collects an NIK and a password. On load it reads the application
 * settings through PengaturanController and then runs its update check; an exception from either
 * is logged and shown in an error box, and the window stays open. Pressing the button, or Enter
 * since it is the AcceptButton, checks that both fields are filled and awaits
 * AuthController.Login. On success it records the login time, logs the event, clears the password,
 * shows MainForm and hides this window. On failure it logs the NIK and warns the user.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591

namespace id.go.torlator.sidik.Views;

public sealed class Login : Form
{
    private readonly NotifHelper _notifHelper = new();

    private System.ComponentModel.IContainer components;
    private Label LabelJudul;
    private Label LabelSubJudul;
    private RjTextBox TextNik;
    private RjTextBox TextPassword;
    private RjButton ButtonLogin;

    public Login()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    /// <summary>
    /// Loads the allowed OPD and the API base URL, then checks for a forced update.
    /// </summary>
    private async void Login_Load(object sender, EventArgs e)
    {
        try
        {
            // Settings are read before the update check starts, and a failure in the first one
            // skips the check.
            await PengaturanController.GetPengaturan();
            new PengaturanController().CekUpdate();
        }
        catch (Exception ex)
        {
            DebugHelper.ErrorLog("PENGATURAN", "LOAD", nameof(Login), nameof(Login_Load), ex, true);
            _notifHelper.MsgBoxError("Gagal membaca pengaturan aplikasi.");
        }
    }

    private async void ButtonLogin_Click(object sender, EventArgs e)
    {
        // Only the NIK is trimmed, so spaces around the password count as part of it, and a
        // password made only of spaces passes the empty check.
        var nik = TextNik.Texts.Trim();
        var pwd = TextPassword.Texts;
        if (nik.Length == 0 || pwd.Length == 0)
        {
            _notifHelper.MsgBoxWarning("NIK dan password harus diisi.");
            return;
        }

        if (await new AuthController().Login(nik, pwd, this))
        {
            Globals.UserLoginTime = DateTime.Now;
            DebugHelper.EventLog("AUTH", "LOGIN", "SUCCESS",
                $"[LOGIN] ID: #{Globals.UserId}; Nama: '{Globals.UserNamaLengkap}'");
            // The password is cleared before the window is hidden, so if this same window is shown
            // again its password box is empty.
            TextPassword.Texts = "";
            new MainForm().Show();
            // Only hidden: closing a Login window ends the program.
            Hide();
        }
        else
        {
            // A failed attempt logs the NIK that was tried but not the password.
            DebugHelper.EventLog("AUTH", "LOGIN", "FAILED", $"[LOGIN] NIK: '{nik}'");
            _notifHelper.MsgBoxWarning("Login gagal. Periksa NIK dan password.");
        }
    }

    /// <summary>
    /// The first Login runs the message loop and a later one comes from switch user; closing
    /// either ends the program.
    /// </summary>
    private void Login_FormClosed(object sender, FormClosedEventArgs e)
    {
        Application.Exit();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        LabelJudul = new Label();
        LabelSubJudul = new Label();
        TextNik = new RjTextBox();
        TextPassword = new RjTextBox();
        ButtonLogin = new RjButton();
        SuspendLayout();
        //
        // LabelJudul
        //
        LabelJudul.Font = new Font("Segoe UI", 26.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelJudul.ForeColor = Color.DarkSlateBlue;
        LabelJudul.Location = new Point(12, 24);
        LabelJudul.Name = "LabelJudul";
        LabelJudul.Size = new Size(376, 50);
        LabelJudul.TabIndex = 0;
        LabelJudul.Text = "SIDIK";
        LabelJudul.TextAlign = ContentAlignment.MiddleCenter;
        //
        // LabelSubJudul
        //
        LabelSubJudul.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        LabelSubJudul.ForeColor = Color.DimGray;
        LabelSubJudul.Location = new Point(12, 74);
        LabelSubJudul.Name = "LabelSubJudul";
        LabelSubJudul.Size = new Size(376, 23);
        LabelSubJudul.TabIndex = 1;
        LabelSubJudul.Text = "SISTEM INFORMASI ADMINISTRASI KANTOR";
        LabelSubJudul.TextAlign = ContentAlignment.MiddleCenter;
        //
        // TextNik
        //
        TextNik.BackColor = SystemColors.Window;
        TextNik.BorderColor = Color.Silver;
        TextNik.BorderFocusColor = Color.DarkOrange;
        TextNik.BorderRadius = 5;
        TextNik.BorderSize = 1;
        TextNik.Font = new Font("Segoe UI", 10.5F);
        TextNik.ForeColor = Color.FromArgb(64, 64, 64);
        TextNik.Location = new Point(50, 125);
        TextNik.Margin = new Padding(4);
        TextNik.Multiline = false;
        TextNik.Name = "TextNik";
        TextNik.Padding = new Padding(10, 7, 10, 7);
        TextNik.PasswordChar = false;
        TextNik.PlaceholderColor = Color.DarkGray;
        TextNik.PlaceholderText = "NIK";
        TextNik.Size = new Size(300, 34);
        TextNik.TabIndex = 2;
        TextNik.Texts = "";
        TextNik.UnderlinedStyle = false;
        //
        // TextPassword
        //
        TextPassword.BackColor = SystemColors.Window;
        TextPassword.BorderColor = Color.Silver;
        TextPassword.BorderFocusColor = Color.DarkOrange;
        TextPassword.BorderRadius = 5;
        TextPassword.BorderSize = 1;
        TextPassword.Font = new Font("Segoe UI", 10.5F);
        TextPassword.ForeColor = Color.FromArgb(64, 64, 64);
        TextPassword.Location = new Point(50, 170);
        TextPassword.Margin = new Padding(4);
        TextPassword.Multiline = false;
        TextPassword.Name = "TextPassword";
        TextPassword.Padding = new Padding(10, 7, 10, 7);
        TextPassword.PasswordChar = true;
        TextPassword.PlaceholderColor = Color.DarkGray;
        TextPassword.PlaceholderText = "PASSWORD";
        TextPassword.Size = new Size(300, 34);
        TextPassword.TabIndex = 3;
        TextPassword.Texts = "";
        TextPassword.UnderlinedStyle = false;
        //
        // ButtonLogin
        //
        ButtonLogin.BackColor = Color.SeaGreen;
        ButtonLogin.BackgroundColor = Color.SeaGreen;
        ButtonLogin.BorderColor = Color.SeaGreen;
        ButtonLogin.BorderRadius = 5;
        ButtonLogin.BorderSize = 0;
        ButtonLogin.FlatAppearance.BorderSize = 0;
        ButtonLogin.FlatStyle = FlatStyle.Flat;
        ButtonLogin.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonLogin.ForeColor = Color.White;
        ButtonLogin.Location = new Point(50, 222);
        ButtonLogin.Name = "ButtonLogin";
        ButtonLogin.Size = new Size(300, 38);
        ButtonLogin.TabIndex = 4;
        ButtonLogin.Text = "LOGIN";
        ButtonLogin.TextColor = Color.White;
        ButtonLogin.UseVisualStyleBackColor = false;
        ButtonLogin.Click += ButtonLogin_Click;
        //
        // Login
        //
        AcceptButton = ButtonLogin;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(400, 290);
        Controls.Add(LabelJudul);
        Controls.Add(LabelSubJudul);
        Controls.Add(TextNik);
        Controls.Add(TextPassword);
        Controls.Add(ButtonLogin);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        Name = "Login";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Login - SIDIK";
        FormClosed += Login_FormClosed;
        Load += Login_Load;
        ResumeLayout(false);
    }
}
