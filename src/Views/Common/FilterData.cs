/*
 * Modal month/year picker that starts on the current month and year. PILIH copies the choices into
 * the public fields, sets DialogResult.OK and closes. BATAL or Esc closes without touching them,
 * so Bulan and Tahun stay 0 unless IsSelected is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using id.go.torlator.sidik.Helper;
using id.go.torlator.sidik.Helper.UI.RJControls;

// ReSharper disable InconsistentNaming
#pragma warning disable CS1591

namespace id.go.torlator.sidik.Views.Common;

/// <summary>
/// Month/year choice for the list windows. IsSelected stays false unless PILIH was pressed.
/// </summary>
public sealed class FilterData : Form
{
    public bool IsSelected;
    public int Bulan;
    public int Tahun;

    private System.ComponentModel.IContainer components;
    private Label label1;
    private Label label2;
    private ComboBox ComboBulan;
    private NumericUpDown NumericTahun;
    private RjButton ButtonPilih;
    private RjButton ButtonBatal;

    public FilterData()
    {
        InitializeComponent();
        BackColor = Globals.PrimaryBgColor;
        // Months 1–12 map to the twelve list items at indexes 0–11; March gives 3 - 1 = 2, which
        // is "Maret".
        ComboBulan.SelectedIndex = DateTime.Now.Month - 1;
        // The year must lie within NumericTahun's 2000–2100 bounds set in InitializeComponent.
        NumericTahun.Value = DateTime.Now.Year;
    }

    private void ButtonPilih_Click(object sender, EventArgs e)
    {
        IsSelected = true;
        // Turns the index back into a month number; "Desember" at index 11 gives 12.
        Bulan = ComboBulan.SelectedIndex + 1;
        Tahun = (int)NumericTahun.Value;
        DialogResult = DialogResult.OK;
        Close();
    }

    private void ButtonBatal_Click(object sender, EventArgs e)
    {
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
        label1 = new Label();
        label2 = new Label();
        ComboBulan = new ComboBox();
        NumericTahun = new NumericUpDown();
        ButtonPilih = new RjButton();
        ButtonBatal = new RjButton();
        ((System.ComponentModel.ISupportInitialize)NumericTahun).BeginInit();
        SuspendLayout();
        //
        // label1
        //
        label1.AutoSize = true;
        label1.Font = new Font("Segoe UI", 9.75F);
        label1.ForeColor = Color.DimGray;
        label1.Location = new Point(12, 19);
        label1.Name = "label1";
        label1.Size = new Size(44, 17);
        label1.TabIndex = 4;
        label1.Text = "Bulan";
        //
        // label2
        //
        label2.AutoSize = true;
        label2.Font = new Font("Segoe UI", 9.75F);
        label2.ForeColor = Color.DimGray;
        label2.Location = new Point(12, 57);
        label2.Name = "label2";
        label2.Size = new Size(44, 17);
        label2.TabIndex = 5;
        label2.Text = "Tahun";
        //
        // ComboBulan
        //
        ComboBulan.DropDownStyle = ComboBoxStyle.DropDownList;
        ComboBulan.Font = new Font("Segoe UI", 10.5F);
        ComboBulan.FormattingEnabled = true;
        ComboBulan.Items.AddRange(new object[]
        {
            "Januari", "Februari", "Maret", "April", "Mei", "Juni",
            "Juli", "Agustus", "September", "Oktober", "November", "Desember"
        });
        ComboBulan.Location = new Point(80, 15);
        ComboBulan.Name = "ComboBulan";
        ComboBulan.Size = new Size(180, 27);
        ComboBulan.TabIndex = 0;
        //
        // NumericTahun
        //
        NumericTahun.Font = new Font("Segoe UI", 10.5F);
        NumericTahun.Location = new Point(80, 54);
        NumericTahun.Maximum = 2100;
        NumericTahun.Minimum = 2000;
        NumericTahun.Name = "NumericTahun";
        NumericTahun.Size = new Size(100, 26);
        NumericTahun.TabIndex = 1;
        NumericTahun.Value = 2000;
        //
        // ButtonPilih
        //
        ButtonPilih.BackColor = Color.SeaGreen;
        ButtonPilih.BackgroundColor = Color.SeaGreen;
        ButtonPilih.BorderColor = Color.SeaGreen;
        ButtonPilih.BorderRadius = 5;
        ButtonPilih.BorderSize = 0;
        ButtonPilih.FlatAppearance.BorderSize = 0;
        ButtonPilih.FlatStyle = FlatStyle.Flat;
        ButtonPilih.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonPilih.ForeColor = Color.White;
        ButtonPilih.Location = new Point(80, 98);
        ButtonPilih.Name = "ButtonPilih";
        ButtonPilih.Size = new Size(87, 36);
        ButtonPilih.TabIndex = 2;
        ButtonPilih.Text = "PILIH";
        ButtonPilih.TextColor = Color.White;
        ButtonPilih.UseVisualStyleBackColor = false;
        ButtonPilih.Click += ButtonPilih_Click;
        //
        // ButtonBatal
        //
        ButtonBatal.BackColor = Color.White;
        ButtonBatal.BackgroundColor = Color.White;
        ButtonBatal.BorderColor = Color.Silver;
        ButtonBatal.BorderRadius = 5;
        ButtonBatal.BorderSize = 1;
        ButtonBatal.FlatAppearance.BorderSize = 0;
        ButtonBatal.FlatStyle = FlatStyle.Flat;
        ButtonBatal.Font = new Font("Segoe UI Semibold", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
        ButtonBatal.ForeColor = Color.DimGray;
        ButtonBatal.Location = new Point(173, 98);
        ButtonBatal.Name = "ButtonBatal";
        ButtonBatal.Size = new Size(87, 36);
        ButtonBatal.TabIndex = 3;
        ButtonBatal.Text = "BATAL";
        ButtonBatal.TextColor = Color.DimGray;
        ButtonBatal.UseVisualStyleBackColor = false;
        ButtonBatal.Click += ButtonBatal_Click;
        //
        // FilterData
        //
        AcceptButton = ButtonPilih;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = ButtonBatal;
        ClientSize = new Size(276, 150);
        Controls.Add(label1);
        Controls.Add(label2);
        Controls.Add(ComboBulan);
        Controls.Add(NumericTahun);
        Controls.Add(ButtonPilih);
        Controls.Add(ButtonBatal);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "FilterData";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Filter Data";
        ((System.ComponentModel.ISupportInitialize)NumericTahun).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
