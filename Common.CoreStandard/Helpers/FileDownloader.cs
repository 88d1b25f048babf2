/*
 * Downloads a file over HTTP into a local folder and returns its local path, or null when it could
 * not. A file already on disk can be reused. The request is skipped when there is no internet
 * access. Exceptions from the request and the write are logged when logging is on, then turned
 * into null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Plugin.SimpleLogger;

namespace Common.CoreStandard.Helpers
{
    public static class FileDownloader
    {
        /// <summary>
        /// One client is shared by all downloads. The 60-second timeout covers the whole request,
        /// and a timeout surfaces as an exception that the catch below handles.
        /// </summary>
        static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        /// <summary>
        /// Downloads url into folder/fileName and returns the local path, or null on failure.
        /// With returnIfExists a file already there is returned without downloading; headers are
        /// added to the request; createFolder makes a missing folder.
        /// </summary>
        public static async Task<string> DownloadFile(string folder, string fileName, string url, bool showLoading, bool returnIfExists, IDictionary<string, string> headers, bool createFolder)
        {
            string path = Path.Combine(folder, fileName);
            // This is checked before reachability, so a file already downloaded is returned even
            // when offline.
            if (returnIfExists && File.Exists(path))
            {
                return path;
            }
            if (!ApplicationBase.IsNetworkReachable)
            {
                return null;
            }
            try
            {
                using (var request = new HttpRequestMessage(HttpMethod.Get, url))
                {
                    // A null headers dictionary means no extra headers are added.
                    foreach (var header in headers ?? new Dictionary<string, string>())
                    {
                        request.Headers.Add(header.Key, header.Value);
                    }
                    using (var response = await _client.SendAsync(request).ConfigureAwait(false))
                    {
                        if (!response.IsSuccessStatusCode)
                        {
                            return null;
                        }
                        var data = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                        // The folder is made only after the body has arrived. Without
                        // createFolder, a missing folder makes WriteAllBytes throw, and the catch
                        // turns that into null.
                        if (createFolder)
                        {
                            Directory.CreateDirectory(folder);
                        }
                        // Any file already at path is overwritten.
                        File.WriteAllBytes(path, data);
                        return path;
                    }
                }
            }
            catch (Exception e)
            {
                if (Settings.IsLoggingEnabled)
                {
                    CrossSimpleLogger.Current.Warning($"Download {url} failed: {e.Message}");
                }
                return null;
            }
        }
    }
}
