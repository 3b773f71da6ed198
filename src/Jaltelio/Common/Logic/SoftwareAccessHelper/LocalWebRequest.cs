/*
 * Plain synchronous HTTP calls to the company's web services, each returning the response body.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Jaltelio.Common.Logic.SoftwareAccessHelper
{
    public static class LocalWebRequest
    {
        /// <summary>
        /// HTTP GET. The headers are added to the request as given; null adds none.
        /// disableCachingDefault asks every cache on the way for a fresh answer.
        /// </summary>
        public static string GetRequest(string url, int timeoutMs, IDictionary<string, string> headers = null, bool disableCachingDefault = false)
        {
            var request = CreateRequest(url, "GET", timeoutMs);
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    request.Headers[header.Key] = header.Value;
                }
            }

            if (disableCachingDefault)
            {
                request.Headers[HttpRequestHeader.CacheControl] = "no-cache";
            }

            return ReadResponse(request);
        }

        /// <summary>
        /// HTTP POST with an empty body.
        /// </summary>
        public static string PostRequestAsyncAndGetContent(string url, int timeoutMs)
        {
            var request = CreateRequest(url, "POST", timeoutMs);
            request.ContentLength = 0;
            return ReadResponse(request);
        }

        private static HttpWebRequest CreateRequest(string url, string method, int timeoutMs)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = timeoutMs;
            request.ReadWriteTimeout = timeoutMs;
            return request;
        }

        private static string ReadResponse(HttpWebRequest request)
        {
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
