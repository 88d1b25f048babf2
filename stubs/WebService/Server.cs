// Stand-in for the company's web service (ws/webservice.asmx): answers the app's JSON calls and content requests from data files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebService
{
    public class User
    {
        public string Login { get; set; }
        public string Password { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
        public string UserId { get; set; }
        public string Photo { get; set; }
    }

    /// <summary>
    /// Serves POST /ws/webservice.asmx and GET /ws/content/{name} on 127.0.0.1. Requests are
    /// handled one at a time, so the state needs no locks.
    /// </summary>
    public sealed class Server : IDisposable
    {
        private static readonly string[] _openMethods = { "LOGIN", "SENDSMSCODE", "LOGINBYSMS", "LOGINEXTERNAL", "FORGOTPASSWORD" };
        private static readonly JsonSerializerSettings _jsonSettings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
        private readonly string _dataFolder;
        private readonly List<User> _users;
        private readonly Dictionary<string, string> _sessions = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _smsCodes = new Dictionary<string, string>();
        private HttpListener _listener;

        public static string DefaultDataFolder => Path.Combine(AppContext.BaseDirectory, "data");

        /// <summary>
        /// Lines that stand for the SMS gateway, the mail and the office notices.
        /// </summary>
        public event Action<string> Output;

        public Server(string dataFolder)
        {
            _dataFolder = dataFolder;
            _users = JsonConvert.DeserializeObject<List<User>>(File.ReadAllText(usersPath));
        }

        private string usersPath => Path.Combine(_dataFolder, "users.json");

        /// <summary>
        /// Port 0 takes a free port. Returns the service address.
        /// </summary>
        public string Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            _listener = new HttpListener();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/ws/");
            _listener.Start();
            Task.Run(() => serve(_listener));
            return $"http://127.0.0.1:{port}/ws/webservice.asmx";
        }

        public void Stop()
        {
            _listener?.Close();
            _listener = null;
        }

        public void Dispose() => Stop();

        private async Task serve(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    handle(context.Request, context.Response);
                    context.Response.Close();
                }
                catch (Exception e)
                {
                    write("Error: " + e.Message);
                    try
                    {
                        context.Response.StatusCode = 500;
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        context.Response.Abort();
                    }
                }
            }
        }

        private void handle(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            if (request.HttpMethod == "GET" && path.StartsWith("/ws/content/"))
            {
                string file = contentFile(Uri.UnescapeDataString(path.Substring("/ws/content/".Length)));
                if (file == null || !File.Exists(file))
                {
                    response.StatusCode = 404;
                    return;
                }
                string type = Path.GetExtension(file).ToLowerInvariant() switch { ".png" => "image/png", ".jpg" or ".jpeg" => "image/jpeg", _ => "application/octet-stream" };
                send(response, type, File.ReadAllBytes(file));
            }
            else if (request.HttpMethod == "POST" && path == "/ws/webservice.asmx")
            {
                JObject body;
                try
                {
                    body = JsonConvert.DeserializeObject<JObject>(new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd(), _jsonSettings) ?? new JObject();
                }
                catch (JsonException)
                {
                    response.StatusCode = 400;
                    return;
                }
                JObject reply;
                try
                {
                    reply = new JObject { ["result"] = call(arg(body, "method"), arg(body, "session"), body["args"] as JObject ?? new JObject()) };
                }
                catch (ServiceError e)
                {
                    reply = new JObject { ["error"] = e.Message };
                }
                send(response, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(reply.ToString(Formatting.None)));
            }
            else
            {
                response.StatusCode = 404;
            }
        }

        private JToken call(string method, string session, JObject args)
        {
            if (!_openMethods.Contains(method) && (session == null || !_sessions.ContainsKey(session)))
            {
                throw new ServiceError("Session is not valid");
            }
            User user;
            switch (method)
            {
                case "LOGIN":
                    user = findUser(arg(args, "LOGIN"));
                    if (user == null || user.Password != arg(args, "PASSWORD"))
                    {
                        throw new ServiceError("Wrong login or password");
                    }
                    return signIn(user);
                case "SENDSMSCODE":
                    user = findByPhone(arg(args, "PHONE")) ?? throw new ServiceError("Unknown phone number");
                    string code = RandomNumberGenerator.GetInt32(10000).ToString("D4");
                    _smsCodes[user.UserId] = code;
                    write($"SMS to {arg(args, "PHONE")}: {code}");
                    return "OK";
                case "LOGINBYSMS":
                    user = findByPhone(arg(args, "PHONE"));
                    if (user == null || !_smsCodes.TryGetValue(user.UserId, out string sent) || sent != arg(args, "CODE"))
                    {
                        throw new ServiceError("Wrong SMS code");
                    }
                    _smsCodes.Remove(user.UserId);
                    return signIn(user);
                case "LOGINEXTERNAL":
                    // The sign-in stand-in's token is "<provider>:<e-mail>".
                    string provider = arg(args, "PROVIDER")?.ToLowerInvariant();
                    string[] tokenParts = (arg(args, "TOKEN") ?? "").Split(':', 2);
                    if ((provider != "google" && provider != "facebook") || tokenParts.Length != 2 || !tokenParts[0].Equals(provider, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ServiceError("Token is not valid");
                    }
                    user = _users.FirstOrDefault(u => string.Equals(u.Email, tokenParts[1], StringComparison.OrdinalIgnoreCase)) ?? throw new ServiceError("No user has the e-mail " + tokenParts[1]);
                    return signIn(user);
                case "FORGOTPASSWORD":
                    user = findUser(arg(args, "LOGIN")) ?? throw new ServiceError("Unknown user");
                    user.Password = RandomNumberGenerator.GetString("abcdefghijkmnpqrstuvwxyz23456789", 8);
                    File.WriteAllText(usersPath, JsonConvert.SerializeObject(_users, Formatting.Indented));
                    write($"Mail to {user.Email}: new password {user.Password}");
                    return "OK";
                case "_GARNEBEX_STATE":
                    return staff(arg(args, "GROUPID"));
                case "GETUSERSINFO":
                    return usersInfo(args["USERS"] as JArray ?? new JArray(), bool.TryParse(arg(args, "BYLOGIN"), out bool byLogin) && byLogin);
                case "_GARNEBEX_SEND_NOTIFICATION":
                    string group = arg(args, "GROUPID") ?? throw new ServiceError("No group");
                    if (!int.TryParse(arg(args, "HOURS"), out int hours) || !int.TryParse(arg(args, "MINUTES"), out int minutes) || hours is < 0 or > 23 || minutes is < 0 or > 59)
                    {
                        throw new ServiceError("Wrong time");
                    }
                    string notice = $"Notification for group {group}: office closes at {hours:D2}:{minutes:D2}";
                    File.AppendAllText(Path.Combine(_dataFolder, "notifications.log"), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {notice}{Environment.NewLine}");
                    write(notice);
                    return "OK";
                default:
                    throw new ServiceError("Unknown method " + method);
            }
        }

        /// <summary>
        /// LASTSYNC is the staff file's last write time, so the app sees a change only after an edit.
        /// </summary>
        private JArray staff(string groupId)
        {
            string path = Path.Combine(_dataFolder, "staff.json");
            var groups = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(path), _jsonSettings);
            var people = groups[groupId ?? ""] as JArray ?? throw new ServiceError("Unknown group " + groupId);
            string lastSync = File.GetLastWriteTimeUtc(path).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            foreach (JObject person in people)
            {
                person["LASTSYNC"] = lastSync;
            }
            return people;
        }

        /// <summary>
        /// Unknown users and users whose photo hash equals the one sent are left out. Photos always
        /// live in content/, so SAVEINCONTENT asks for nothing more.
        /// </summary>
        private JArray usersInfo(JArray asked, bool byLogin)
        {
            var result = new JArray();
            foreach (JObject item in asked.OfType<JObject>())
            {
                string id = arg(item, "USERID");
                User user = _users.FirstOrDefault(u => id != null && id == (byLogin ? u.Login : u.UserId));
                string hash = user == null ? null : photoHash(user.Photo);
                if (user != null && hash != arg(item, "HASH"))
                {
                    result.Add(new JObject { ["USERID"] = user.UserId, ["PHONE"] = user.Phone, ["EMAIL"] = user.Email, ["PHOTO"] = user.Photo, ["HASH"] = hash, ["FIO"] = user.Name });
                }
            }
            return result;
        }

        /// <summary>
        /// SHA-1 (hex) of the photo name and the photo file's bytes.
        /// </summary>
        private string photoHash(string photo)
        {
            string file = contentFile(photo);
            byte[] bytes = file != null && File.Exists(file) ? File.ReadAllBytes(file) : Array.Empty<byte>();
            return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(photo ?? "").Concat(bytes).ToArray())).ToLowerInvariant();
        }

        /// <summary>
        /// Null unless the name is a plain file name, so requests cannot leave content/.
        /// </summary>
        private string contentFile(string name) => string.IsNullOrEmpty(name) || name == ".." || name != Path.GetFileName(name) ? null : Path.Combine(_dataFolder, "content", name);

        private JObject signIn(User user)
        {
            string session = Guid.NewGuid().ToString("N");
            _sessions[session] = user.UserId;
            return new JObject { ["SESSION"] = session, ["USERID"] = user.UserId, ["USERNAME"] = user.Name };
        }

        /// <summary>
        /// By login or e-mail, ignoring case.
        /// </summary>
        private User findUser(string login) => string.IsNullOrEmpty(login) ? null : _users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase) || string.Equals(u.Email, login, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Compares the last ten digits, so "+38 (050) 123 45 67" finds "0501234567".
        /// </summary>
        private User findByPhone(string phone)
        {
            string digits = lastTenDigits(phone);
            return digits.Length < 10 ? null : _users.FirstOrDefault(u => lastTenDigits(u.Phone) == digits);
        }

        private static string lastTenDigits(string phone)
        {
            string digits = new string((phone ?? "").Where(char.IsDigit).ToArray());
            return digits.Length > 10 ? digits.Substring(digits.Length - 10) : digits;
        }

        private static string arg(JObject args, string name) => args?[name] is JValue value ? value.Value?.ToString() : null;

        private static void send(HttpListenerResponse response, string contentType, byte[] bytes)
        {
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        private void write(string line) => Output?.Invoke(line);

        private class ServiceError : Exception
        {
            public ServiceError(string message) : base(message)
            {
            }
        }
    }
}
