/*
 * Fixed dialog that reads the counter's open/closed state and note through InfoController when it
 * loads, shows them in two radio buttons and a multiline box, and sends the chosen "BUKA" or
 * "TUTUP" with the text back through the same controller. It closes after a save only when the
 * controller reports success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591

namespace id.go.torlator.sidik.Views.Admin;

/// <summary>
/// Counter (loket) status BUKA/TUTUP and its announcement text, kept in mstbl APP/LOKET.
/// </summary>
public sealed class InputPengumuman : Form
{
    private readonly InfoController _controller = new();
    private readonly NotifHelper _notifHelper = new();

    private System.ComponentModel.IContainer components;
    private RadioButton RadioBuka;
    private RadioButton RadioTutup;
    private RjTextBox TextKet;
    private RjButton ButtonSimpan;
    private RjButton ButtonTutup;

    public InputPengumuman()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
    }

    private async void InputPengumuman_Load(object sender, EventArgs e)
    {
        // On a failed read the controls keep their designer defaults: neither radio is checked and
        // the text is empty, so saving from there sends "TUTUP".
        if (!await _controller.StatusLoket())
            return;
        // The comparison is exact and case-sensitive, so any other value, such as "buka" or null,
        // shows as closed.
        RadioBuka.Checked = _controller.LoketStatus == "BUKA";
        RadioTutup.Checked = !RadioBuka.Checked;
        TextKet.Texts = _controller.LoketKet;
    }

    private async void ButtonSimpan_Click(object sender, EventArgs e)
    {
        // On a false result the dialog stays open with the user's input intact, so the save can be
        // retried.
        if (!await _controller.SimpanStatusLoket(RadioBuka.Checked ? "BUKA" : "TUTUP", TextKet.Texts, this))
            return;
        _notifHelper.MsgBoxInfo("Status loket tersimpan.");
        Close();
    }

    private void ButtonTutup_Click(object sender, EventArgs e)
    {
        // Esc lands here too, because the form's CancelButton is ButtonTutup.
        Close();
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
        RadioBuka = new RadioButton();
        RadioTutup = new RadioButton();
        TextKet = new RjTextBox();
        ButtonSimpan = new RjButton();
        ButtonTutup = new RjButton();
        SuspendLayout();
        //
        // RadioBuka
        //
        RadioBuka.AutoSize = true;
        RadioBuka.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        RadioBuka.ForeColor = Color.SeaGreen;
        RadioBuka.Location = new Point(14, 14);
        RadioBuka.Name = "RadioBuka";
        RadioBuka.Size = new Size(98, 21);
        RadioBuka.TabIndex = 0;
        RadioBuka.Text = "Loket Buka";
        RadioBuka.UseVisualStyleBackColor = true;
        //
        // RadioTutup
        //
        RadioTutup.AutoSize = true;
        RadioTutup.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        RadioTutup.ForeColor = Color.Firebrick;
        RadioTutup.Location = new Point(140, 14);
        RadioTutup.Name = "RadioTutup";
        RadioTutup.Size = new Size(100, 21);
        RadioTutup.TabIndex = 1;
        RadioTutup.Text = "Loket Tutup";
        RadioTutup.UseVisualStyleBackColor = true;
        //
        // TextKet
        //
        TextKet.BackColor = SystemColors.Window;
        TextKet.BorderColor = Color.Silver;
        TextKet.BorderFocusColor = Color.DarkOrange;
        TextKet.BorderRadius = 5;
        TextKet.BorderSize = 1;
        TextKet.Font = new Font("Segoe UI", 10.5F);
        TextKet.ForeColor = Color.FromArgb(64, 64, 64);
        TextKet.Location = new Point(12, 46);
        TextKet.Margin = new Padding(4);
        TextKet.Multiline = true;
        TextKet.Name = "TextKet";
        TextKet.Padding = new Padding(10, 7, 10, 7);
        TextKet.PasswordChar = false;
        TextKet.PlaceholderColor = Color.DarkGray;
        TextKet.PlaceholderText = "PENGUMUMAN";
        TextKet.Size = new Size(420, 120);
        TextKet.TabIndex = 2;
        TextKet.Texts = "";
        TextKet.UnderlinedStyle = false;
        //
        // ButtonSimpan
        //
        ButtonSimpan.BackColor = Color.SeaGreen;
        ButtonSimpan.BackgroundColor = Color.SeaGreen;
        ButtonSimpan.BorderColor = Color.SeaGreen;
        ButtonSimpan.BorderRadius = 5;
        ButtonSimpan.BorderSize = 0;
        ButtonSimpan.FlatAppearance.BorderSize = 0;
        ButtonSimpan.FlatStyle = FlatStyle.Flat;
        ButtonSimpan.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonSimpan.ForeColor = Color.White;
        ButtonSimpan.Location = new Point(242, 178);
        ButtonSimpan.Name = "ButtonSimpan";
        ButtonSimpan.Size = new Size(92, 36);
        ButtonSimpan.TabIndex = 3;
        ButtonSimpan.Text = "SIMPAN";
        ButtonSimpan.TextColor = Color.White;
        ButtonSimpan.UseVisualStyleBackColor = false;
        ButtonSimpan.Click += ButtonSimpan_Click;
        //
        // ButtonTutup
        //
        ButtonTutup.BackColor = Color.White;
        ButtonTutup.BackgroundColor = Color.White;
        ButtonTutup.BorderColor = Color.Silver;
        ButtonTutup.BorderRadius = 5;
        ButtonTutup.BorderSize = 1;
        ButtonTutup.FlatAppearance.BorderSize = 0;
        ButtonTutup.FlatStyle = FlatStyle.Flat;
        ButtonTutup.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonTutup.ForeColor = Color.DimGray;
        ButtonTutup.Location = new Point(340, 178);
        ButtonTutup.Name = "ButtonTutup";
        ButtonTutup.Size = new Size(92, 36);
        ButtonTutup.TabIndex = 4;
        ButtonTutup.Text = "TUTUP";
        ButtonTutup.TextColor = Color.DimGray;
        ButtonTutup.UseVisualStyleBackColor = false;
        ButtonTutup.Click += ButtonTutup_Click;
        //
        // InputPengumuman
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = ButtonTutup;
        ClientSize = new Size(444, 226);
        Controls.Add(RadioBuka);
        Controls.Add(RadioTutup);
        Controls.Add(TextKet);
        Controls.Add(ButtonSimpan);
        Controls.Add(ButtonTutup);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "InputPengumuman";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Pengumuman";
        Load += InputPengumuman_Load;
        ResumeLayout(false);
        PerformLayout();
    }
}
