/*
 * Extends WebClient so that every request it builds gets this client's timeout, and HTTP requests
 * also get a connection limit on their ServicePoint. The base client calls GetWebRequest for each
 * download.
 */
using System.Net;
using System;

namespace Crosstales.Common.Util
{
    /// <summary>WebClient with a timeout and a connection limit.</summary>
    public class CTWebClient : WebClient
    {
        /// <summary>
        /// Fixed at construction, unlike Timeout.
        /// </summary>
        private readonly int connectionLimit;

        /// <summary>Timeout in milliseconds.</summary>
        public int Timeout { get; set; }

        /// <summary>Creates the client.</summary>
        public CTWebClient(int timeout, int connectionLimit)
        {
            Timeout = timeout;
            this.connectionLimit = connectionLimit;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest request = base.GetWebRequest(uri);
            // Timeout is read per request, so a value changed after construction still applies to
            // the next download.
            request.Timeout = Timeout;

            // Only HTTP requests get the connection limit; other request types get just the
            // timeout.
            if (request is HttpWebRequest httpRequest)
            {
                httpRequest.ServicePoint.ConnectionLimit = connectionLimit;
            }

            return request;
        }
    }
}
