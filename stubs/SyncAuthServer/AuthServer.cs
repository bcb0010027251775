// Stand-in for the web service behind GetSyncAuth: answers a device's sync parameters, encrypted as
// the client's AESCrypt expects, for the ids (or sync_un) listed in devices.json of its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Application;
using Domain.DTOs;
using Newtonsoft.Json;

namespace SyncAuthServer
{
    public class AuthServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        /// <summary>
        /// Serves http://127.0.0.1:port/GetSyncAuth. Each device's database file is created in the
        /// folder from schema.sql (then the folder's seed.sql, if any) when it is missing.
        /// </summary>
        public AuthServer(string folder, int port)
        {
            this.folder = Path.GetFullPath(folder);
            foreach (SyncParamsResponse device in Devices().Values)
            {
                string path = Path.Combine(this.folder, device.sync_dbfile);
                if (!File.Exists(path))
                {
                    CreateDatabase(path, Path.Combine(this.folder, "seed.sql"));
                }
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void CreateDatabase(string path, string seedFile)
        {
            using (var database = new SQLite.SQLiteConnection(path))
            {
                foreach (string file in new[] { Path.Combine(AppContext.BaseDirectory, "schema.sql"), seedFile })
                {
                    if (File.Exists(file))
                    {
                        SQLitePCL.raw.sqlite3_exec(database.Handle, File.ReadAllText(file));
                    }
                }
            }
        }

        private Dictionary<string, SyncParamsResponse> Devices()
        {
            return JsonConvert.DeserializeObject<Dictionary<string, SyncParamsResponse>>(File.ReadAllText(Path.Combine(folder, "devices.json")));
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                var response = new RestResponse { success = false };
                if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath.EndsWith("/GetSyncAuth"))
                {
                    var model = JsonConvert.DeserializeObject<SyncDeviceModel>(new StreamReader(context.Request.InputStream).ReadToEnd());
                    string id = model.IsEncrypted ? AESCrypt.Decrypt(model.Unique_device_id) : model.Unique_device_id;
                    // A registered PC asks again with the sync_un it was given.
                    SyncParamsResponse device = Devices().FirstOrDefault(d => d.Key == id || d.Value.sync_un == id).Value;
                    if (device != null)
                    {
                        var syncParams = new SyncParamsDTO { sync_ws = folder, sync_dbfile = device.sync_dbfile, sync_un = device.sync_un, sync_pw = device.sync_pw, is_active = device.is_active };
                        response = new RestResponse { success = true, result = AESCrypt.Encrypt(JsonConvert.SerializeObject(syncParams)) };
                    }
                    Console.WriteLine("GetSyncAuth " + id + " -> " + (response.success ? "found" : "unknown"));
                }
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(response));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
