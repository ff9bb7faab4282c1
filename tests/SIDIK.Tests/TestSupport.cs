using id.go.torlator.sidik.Controllers;
using id.go.torlator.sidik.Helper;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Every test shares one database and one API, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace SIDIK.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// The tests run no message loop, so awaits must not wait for one.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init() => WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    /// <summary>
    /// The database that .ci/run loaded with db/schema.sql and stubs/sample.sql.
    /// </summary>
    internal static class Db
    {
        public static object Scalar(string sql, params (string, object)[] args)
        {
            using (var conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["SIDIK"].ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                conn.Open();
                foreach (var (name, value) in args)
                    cmd.Parameters.AddWithValue(name, value);
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string sql, params (string, object)[] args) => Convert.ToInt64(Scalar(sql, args));

        /// <summary>
        /// A new application of pemohon 1 with one attachment, surat-permohonan.pdf.
        /// </summary>
        public static int NewPengajuan(string ket = "Tes")
        {
            var id = Convert.ToInt32(Scalar("INSERT INTO pengajuan (pemohon_id, layanan_id, ket, tgl_buat) VALUES (1, 1, @k, NOW()); SELECT LAST_INSERT_ID();", ("@k", ket)));
            Scalar("INSERT INTO pengajuan_files (pengajuan_id, nama_file, ext) VALUES (@id, 'surat-permohonan.pdf', 'pdf')", ("@id", id));
            return id;
        }

        /// <summary>
        /// A new application already processed by pegawai with flag flg, finished at selesai.
        /// </summary>
        public static int NewProses(int pegawai, string flg, DateTime? selesai = null)
        {
            var id = NewPengajuan("Riwayat " + flg);
            Scalar("INSERT INTO proses (pengajuan_id, pegawai_id, tgl_proses, tgl_selesai, flg, ket) VALUES (@id, @p, @t, @s, @f, 'ket')",
                ("@id", id), ("@p", pegawai), ("@t", (selesai ?? DateTime.Now).AddHours(-1)), ("@s", flg == "P" ? (object)null : selesai ?? DateTime.Now), ("@f", flg));
            return id;
        }
    }

    internal static class Session
    {
        /// <summary>
        /// Starts as the program does (settings from the database), then logs in through AuthController.
        /// </summary>
        public static async Task<bool> LoginAs(string nik, string password = "sidik123")
        {
            await PengaturanController.GetPengaturan();
            return await new AuthController().Login(nik, password, new Form());
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(owner);

        public static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(owner, args.Length == 0 ? new object[] { owner, EventArgs.Empty } : args);

        /// <summary>
        /// Waits until condition holds (async handlers finish on their own), at most a few seconds.
        /// </summary>
        public static void WaitFor(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            for (var i = 0; i < 100 && !condition(); i++)
            {
                (System.Threading.SynchronizationContext.Current as UiContext)?.RunPending();
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(condition(), "condition not reached, line " + line);
        }
    }

    /// <summary>
    /// Brings a window's awaits back to the test's thread, as the program's message loop does;
    /// WaitFor runs what is pending.
    /// </summary>
    internal sealed class UiContext : System.Threading.SynchronizationContext
    {
        private readonly System.Collections.Concurrent.ConcurrentQueue<(System.Threading.SendOrPostCallback, object)> _pending =
            new System.Collections.Concurrent.ConcurrentQueue<(System.Threading.SendOrPostCallback, object)>();

        public override void Post(System.Threading.SendOrPostCallback d, object state) => _pending.Enqueue((d, state));

        public void RunPending()
        {
            while (_pending.TryDequeue(out var item))
                item.Item1(item.Item2);
        }
    }

    /// <summary>
    /// Answers every modal box that opens while it lives: message boxes with answer, other
    /// dialogs through onDialog. The texts of the message boxes are kept in Texts.
    /// </summary>
    internal sealed class ModalAnswer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Threading.Timer _timer;
        private readonly HashSet<Form> _seen = new HashSet<Form>();

        public ModalAnswer(DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            _timer = new System.Threading.Timer(_ =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.IsHandleCreated || !_seen.Add(form)) continue;
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        lock (Texts)
                            Texts.AddRange(form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)).Where(t => t != null));
                        form.BeginInvoke((Action)(() => form.DialogResult = answer));
                    }
                    else if (onDialog != null)
                        form.BeginInvoke((Action)(() => onDialog(form)));
                }
            }, null, 200, 200);
        }

        public string All { get { lock (Texts) return string.Join(" | ", Texts); } }

        public void Dispose() => _timer.Dispose();
    }
}
