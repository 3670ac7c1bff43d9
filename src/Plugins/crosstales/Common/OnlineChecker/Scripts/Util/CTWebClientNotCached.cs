/*
 * Builds web requests that bypass HTTP caching and carry the client's own timeout, so every
 * request made through this client goes to the server.
 */
using UnityEngine;
using System.Net.Cache;
using System.Net;
using System;

namespace Crosstales.OnlineCheck.Util
{
    /// <summary>WebClient which always returns the latest version (no caching).</summary>
    public class CTWebClientNotCached : Crosstales.Common.Util.CTWebClient
    {
        public CTWebClientNotCached() : base(5000, 20)
        {
        }

        public CTWebClientNotCached(int timeout, int connectionLimit = 20) : base(timeout, connectionLimit)
        {
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);

            // A null request from the base class is returned unchanged, without the settings
            // below.
            if (request != null)
            {
                request.Timeout = this.Timeout;
                // NoCacheNoStore means no response is read from or written to any cache.
                request.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
            }

            return request;
        }
    }
}
