using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Common.CoreStandard.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.SimpleLogger;

namespace Common.CoreStandard
{
    /// <summary>
    /// Calls the web service: a JSON POST of {method, session, appId, args} to Settings.ServiceUrl,
    /// answered by {"result": ...} or {"error": "..."}. Failures give null, never an exception.
    /// </summary>
    public static class WebServiceHelper
    {
        static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// The reply's result as T, or default when the call failed or the reply is an error.
        /// </summary>
        public static async Task<T> Execute<T>(string method, object args)
        {
            var reply = await Call(method, args).ConfigureAwait(false);
            var result = reply?["result"];
            if (result == null || reply["error"] != null)
            {
                return default(T);
            }
            try
            {
                return result.ToObject<T>();
            }
            catch (Exception e)
            {
                log($"{method}: unreadable result: {e.Message}");
                return default(T);
            }
        }

        /// <summary>
        /// The reply's result as text: a JSON string's value, or the JSON of any other value.
        /// </summary>
        public static async Task<string> Execute(string method, object args)
        {
            var reply = await Call(method, args).ConfigureAwait(false);
            var result = reply?["result"];
            if (result == null || reply["error"] != null || result.Type == JTokenType.Null)
            {
                return null;
            }
            return result.Type == JTokenType.String ? (string)result : result.ToString(Formatting.None);
        }

        /// <summary>
        /// The whole reply object ("result" or "error"), or null when there is no network or the
        /// call failed.
        /// </summary>
        internal static async Task<JObject> Call(string method, object args)
        {
            if (!ApplicationBase.IsNetworkReachable)
            {
                log($"{method}: no network");
                return null;
            }
            var watch = Stopwatch.StartNew();
            try
            {
                var body = JsonConvert.SerializeObject(new
                {
                    method,
                    session = Settings.Session,
                    appId = ApplicationBase.Current?.AppId,
                    args
                });
                using (var content = new StringContent(body, Encoding.UTF8, "application/json"))
                using (var response = await _client.PostAsync(Settings.ServiceUrl, content).ConfigureAwait(false))
                {
                    if (!response.IsSuccessStatusCode)
                    {
                        log($"{method}: HTTP {(int)response.StatusCode}");
                        return null;
                    }
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // Dates stay text, so string fields keep their exact value; typed fields parse them.
                    var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
                    var reply = JObject.Load(reader);
                    log($"{method}: {(reply["error"] != null ? "error " + reply["error"] : "ok")} in {watch.ElapsedMilliseconds} ms");
                    return reply;
                }
            }
            catch (Exception e)
            {
                log($"{method}: failed: {e.Message}");
                return null;
            }
        }

        static void log(string message)
        {
            if (Settings.IsLoggingEnabled)
            {
                CrossSimpleLogger.Current.Info("WS " + message);
            }
        }
    }
}
