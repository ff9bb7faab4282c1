// Stands in for the SIDIK REST API server, which can't be had here. It does the real work on the
// same database as the program: login against table pegawai with a token kept in memory, chat rows
// in table chat, and the files (attachments, identity files, photos, results) in a folder of its own.
// Run: mono SidikApi.exe [--port 8099] [--files DIR] [--db "conn"] [--update-version 1.0.0.0]
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;

namespace SidikApi
{
    internal static class Program
    {
        static int _port = 8099;
        static string _files = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "files"));
        static string _db = "Server=127.0.0.1;Port=3306;Database=sidik;Uid=sidik;Pwd=sidik;SslMode=None;CharSet=utf8mb4";
        static string _version = "1.0.0.0";
        static readonly ConcurrentDictionary<string, int> Tokens = new ConcurrentDictionary<string, int>();

        sealed class HttpError : Exception
        {
            public readonly int Code;
            public HttpError(int code, string msg) : base(msg) { Code = code; }
        }

        static void Main(string[] args)
        {
            for (var i = 0; i + 1 < args.Length; i += 2)
                switch (args[i])
                {
                    case "--port": _port = int.Parse(args[i + 1]); break;
                    case "--files": _files = Path.GetFullPath(args[i + 1]); break;
                    case "--db": _db = args[i + 1]; break;
                    case "--update-version": _version = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); Environment.Exit(2); break;
                }
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{_port}/");
            listener.Start();
            Console.WriteLine($"SIDIK API stand-in on http://127.0.0.1:{_port}/");
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            try { Route(ctx); }
            catch (Exception ex)
            {
                try { Send(ctx, (ex as HttpError)?.Code ?? 500, Encoding.UTF8.GetBytes(ex.Message), "text/plain; charset=utf-8"); }
                catch { /* the client has gone */ }
            }
            finally { try { ctx.Response.Close(); } catch { } }
        }

        static void Route(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var path = req.Url.AbsolutePath.Trim('/');
            var get = req.HttpMethod == "GET";
            var post = req.HttpMethod == "POST";

            if (get && path == "update.xml")
            {
                var url = $"http://127.0.0.1:{_port}/";
                Send(ctx, 200, Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?><item><version>" +
                    WebUtility.HtmlEncode(_version) + "</version><url>" + url + "setup.exe</url><changelog>" + url +
                    "changelog</changelog><mandatory>false</mandatory></item>"), "application/xml; charset=utf-8");
                return;
            }
            var p = path.Split('/');
            if (p[0] != "api") throw new HttpError(404, "not found");

            if (post && path == "api/login")
            {
                var body = JsonBody(req);
                var id = Scalar("SELECT pegawai_id FROM pegawai WHERE nik=@nik AND password=SHA2(@pwd,256)",
                    "@nik", (string)body["nik"] ?? "", "@pwd", (string)body["password"] ?? "");
                if (id == null) throw new HttpError(401, "NIK atau password salah");
                var token = NewToken();
                Tokens[token] = Convert.ToInt32(id);
                Json(ctx, new JObject { ["token"] = token });
                return;
            }

            var auth = req.Headers["Authorization"] ?? "";
            if (!auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ||
                !Tokens.TryGetValue(auth.Substring(7).Trim(), out var userId))
                throw new HttpError(401, "token tidak sah");

            if (p.Length < 3 || !int.TryParse(p[2], NumberStyles.None, CultureInfo.InvariantCulture, out var id2))
                throw new HttpError(404, "not found");
            var route = p[1] + "/" + (p.Length > 3 ? string.Join("/", p, 3, p.Length - 3) : "");
            var file = req.QueryString["file"];

            switch (route)
            {
                case "pengajuan/lampiran" when get:
                    SendFile(ctx, "pengajuan", id2, file);
                    return;
                case "pemohon/identitas" when get:
                    SendFile(ctx, "identitas", id2, file);
                    return;
                case "pemohon/foto" when get:
                    var foto = Scalar("SELECT foto FROM pemohon WHERE pemohon_id=@id", "@id", id2);
                    if (foto == null || foto is DBNull) throw new HttpError(404, "pemohon tanpa foto");
                    SendFile(ctx, "foto", id2, (string)foto);
                    return;
                case "proses/hasil" when get:
                    SendFile(ctx, "hasil", id2, file);
                    return;
                case "proses/hasil" when post:
                    var target = FilePath("hasil", id2, file);
                    byte[] data;
                    using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); data = ms.ToArray(); }
                    if (Exec("UPDATE proses SET file_hasil=@f WHERE pengajuan_id=@id", "@f", file, "@id", id2) == 0)
                        throw new HttpError(404, "proses tidak ada");
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.WriteAllBytes(target, data);
                    Json(ctx, new JObject { ["status"] = "ok" });
                    return;
                case "chat/" when get:
                    Json(ctx, ReadChat(id2));
                    return;
                case "chat/" when post:
                    var msg = JsonBody(req);
                    var pesan = (string)msg["pesan"];
                    if (string.IsNullOrWhiteSpace(pesan)) throw new HttpError(400, "pesan kosong");
                    var pemohon = (int?)msg["pemohon_id"] ?? throw new HttpError(400, "pemohon_id kosong");
                    var n = Exec("INSERT INTO chat (pengajuan_id, pemohon_id, perihal, pengirim, nama_pengirim, pesan, tanggal, dari_pemohon, dibaca) " +
                                 "SELECT @room, @pem, @per, CONCAT(pegawai_id, '2'), nama_lengkap, @pesan, NOW(), '0', 'Y' FROM pegawai WHERE pegawai_id=@uid",
                        "@room", id2, "@pem", pemohon, "@per", (string)msg["perihal"] ?? "", "@pesan", pesan, "@uid", userId);
                    if (n == 0) throw new HttpError(401, "pegawai tidak ada");
                    Json(ctx, new JObject { ["status"] = "ok" });
                    return;
            }
            throw new HttpError(404, "not found");
        }

        static JArray ReadChat(int room)
        {
            var rows = new JArray();
            using (var con = Open())
            {
                using (var cmd = Cmd(con, "SELECT tanggal, pengirim, nama_pengirim, pesan, pengajuan_id, pemohon_id, perihal, dari_pemohon " +
                                          "FROM chat WHERE pengajuan_id=@room ORDER BY tanggal, chat_id", "@room", room))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var o = new JObject();
                        for (var i = 0; i < r.FieldCount; i++)
                            o[r.GetName(i)] = r.IsDBNull(i) ? ""
                                : i == 0 ? r.GetDateTime(0).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                                : Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture);
                        rows.Add(o);
                    }
                using (var cmd = Cmd(con, "UPDATE chat SET dibaca='Y' WHERE pengajuan_id=@room AND dari_pemohon='1'", "@room", room))
                    cmd.ExecuteNonQuery();
            }
            return rows;
        }

        static string FilePath(string kind, int id, string name)
        {
            if (string.IsNullOrEmpty(name) || name.Contains("/") || name.Contains("\\") || name.Contains(".."))
                throw new HttpError(400, "nama file tidak sah");
            return Path.Combine(_files, kind, id.ToString(CultureInfo.InvariantCulture), name);
        }

        static void SendFile(HttpListenerContext ctx, string kind, int id, string name)
        {
            var path = FilePath(kind, id, name);
            if (!File.Exists(path)) throw new HttpError(404, "file tidak ada");
            var ext = Path.GetExtension(path).ToLowerInvariant();
            Send(ctx, 200, File.ReadAllBytes(path), ext == ".pdf" ? "application/pdf" : ext == ".png" ? "image/png" : "application/octet-stream");
        }

        static void Json(HttpListenerContext ctx, JToken body) =>
            Send(ctx, 200, Encoding.UTF8.GetBytes(body.ToString(Newtonsoft.Json.Formatting.None)), "application/json; charset=utf-8");

        static void Send(HttpListenerContext ctx, int code, byte[] body, string type)
        {
            var res = ctx.Response;
            res.StatusCode = code;
            res.ContentType = type;
            res.ContentLength64 = body.Length;
            res.OutputStream.Write(body, 0, body.Length);
        }

        static JObject JsonBody(HttpListenerRequest req)
        {
            using (var rd = new StreamReader(req.InputStream, Encoding.UTF8))
                try { return JObject.Parse(rd.ReadToEnd()); }
                catch (Newtonsoft.Json.JsonException) { throw new HttpError(400, "JSON tidak sah"); }
        }

        static string NewToken()
        {
            var b = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
            return BitConverter.ToString(b).Replace("-", "").ToLowerInvariant();
        }

        static MySqlConnection Open()
        {
            var con = new MySqlConnection(_db);
            con.Open();
            return con;
        }

        static MySqlCommand Cmd(MySqlConnection con, string sql, params object[] args)
        {
            var cmd = new MySqlCommand(sql, con);
            for (var i = 0; i + 1 < args.Length; i += 2) cmd.Parameters.AddWithValue((string)args[i], args[i + 1]);
            return cmd;
        }

        static object Scalar(string sql, params object[] args)
        {
            using (var con = Open()) using (var cmd = Cmd(con, sql, args)) return cmd.ExecuteScalar();
        }

        static int Exec(string sql, params object[] args)
        {
            using (var con = Open()) using (var cmd = Cmd(con, sql, args)) return cmd.ExecuteNonQuery();
        }
    }
}
