// Stand-in for FFImageLoading's ImageService: its memory and disk caches hold the sources that CachedImage views were given.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading.Cache;
using Xamarin.Forms;

namespace FFImageLoading
{
    public class ImageService
    {
        readonly HashSet<string> _memory = new HashSet<string>();
        readonly HashSet<string> _disk = new HashSet<string>();

        public static ImageService Instance { get; } = new ImageService();

        /// <summary>
        /// The file names and URIs held in the given cache; All gives those held in either.
        /// </summary>
        public IReadOnlyCollection<string> GetCachedSources(CacheType cacheType)
        {
            lock (_memory)
            {
                return (cacheType == CacheType.Memory ? _memory : cacheType == CacheType.Disk ? _disk : _memory.Union(_disk)).ToList();
            }
        }

        /// <summary>
        /// Clears at once and returns a finished task; FFImageLoading clears its disk cache
        /// asynchronously.
        /// </summary>
        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            lock (_memory)
            {
                if (cacheType != CacheType.Disk)
                {
                    _memory.Clear();
                }

                if (cacheType != CacheType.Memory)
                {
                    _disk.Clear();
                }
            }

            return Task.CompletedTask;
        }

        public void InvalidateMemoryCache()
        {
            InvalidateCacheAsync(CacheType.Memory);
        }

        internal void Remember(ImageSource source, CacheType cacheType)
        {
            string key = source is FileImageSource file ? file.File : (source as UriImageSource)?.Uri?.ToString();
            if (key == null)
            {
                return;
            }

            lock (_memory)
            {
                if (cacheType != CacheType.Disk)
                {
                    _memory.Add(key);
                }

                if (cacheType != CacheType.Memory)
                {
                    _disk.Add(key);
                }
            }
        }
    }
}
