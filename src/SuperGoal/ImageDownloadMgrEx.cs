/*
 * Loads a web picture into an Image: the address is trimmed and looked up in the sprite cache, and
 * a cached sprite is shown at once. Otherwise the address must pass _isOnThisMachine before it is
 * fetched with the shared client. The fetched bytes are handed to EngineHost.Post, which runs
 * _onImageLoaded; that method decodes them, caches the sprite under the trimmed address, then sets
 * the Image and calls the callback. A null Image, empty or other-host address, failed fetch or
 * undecodable bytes ends the load without calling the callback.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal
{
    /// <summary>
    /// Puts pictures from the web (avatars, banners) into Images. Pictures are fetched only from
    /// servers on this machine; any other address leaves the Image as it is. Fetched pictures are
    /// kept by address, so each is fetched once.
    /// </summary>
    public class ImageDownloadMgrEx : MgrSingleton<ImageDownloadMgrEx>
    {
        /// <summary>
        /// One client for every fetch; a fetch running past 10 seconds ends as a canceled task.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient() { Timeout = TimeSpan.FromSeconds(10) };

        private Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

        public override void Init()
        {
        }

        public void loadImageByUrl(Image image, string url, Action callback)
        {
            if (image == null || string.IsNullOrEmpty(url))
            {
                return;
            }
            url = url.Trim();
            Sprite cached;
            if (_sprites.TryGetValue(url, out cached))
            {
                image.sprite = cached;
                if (callback != null)
                {
                    callback();
                }
                return;
            }
            if (!_isOnThisMachine(url))
            {
                CustomDebug.DebugLog("[ImageDownloadMgrEx] not fetched (not on this machine): " + url);
                return;
            }
            _client.GetByteArrayAsync(url).ContinueWith(task =>
            {
                // A timeout shows as canceled and other failures as faulted; either way the Image
                // is left as it is.
                if (task.IsFaulted || task.IsCanceled)
                {
                    CustomDebug.DebugLogWarning("[ImageDownloadMgrEx] cannot fetch " + url);
                    return;
                }
                byte[] bytes = task.Result;
                EngineHost.Post(() => _onImageLoaded(image, url, bytes, callback));
            });
        }

        private void _onImageLoaded(Image image, string url, byte[] bytes, Action callback)
        {
            // LoadImage resizes the 2x2 texture to the picture's own size; false means the bytes
            // are no picture it can decode, and nothing is cached.
            Texture2D texture = new Texture2D(2, 2);
            if (!texture.LoadImage(bytes))
            {
                return;
            }
            Sprite sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            _sprites[url] = sprite;
            if (image != null)
            {
                image.sprite = sprite;
            }
            if (callback != null)
            {
                callback();
            }
        }

        private static bool _isOnThisMachine(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
            {
                return false;
            }
            if (uri.IsLoopback)
            {
                return true;
            }
            Uri server;
            return Uri.TryCreate(Const.OnLineHttpAddress, UriKind.Absolute, out server) && server.Host == uri.Host;
        }
    }
}
