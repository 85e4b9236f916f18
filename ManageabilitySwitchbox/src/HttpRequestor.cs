using System;
using System.IO;
using System.Net;
using System.Threading;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// Runs HTTP(S) requests off the caller's thread: a GET, or a POST when there is a body, with
    /// Digest or Basic credentials when given. OnRequestCompleted reports the answer, error
    /// statuses included; success is false only when no answer came.
    /// </summary>
    public class HttpRequestor
    {
        public delegate void RequestCompletedHandler(HttpRequestor sender, bool success, object tag, string url, byte[] data, HttpStatusCode status);
        public event RequestCompletedHandler OnRequestCompleted;

        public void LaunchRequest(string url, byte[] body, string contentType, NetworkCredential credentials, object tag)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool success = false;
                byte[] data = null;
                HttpStatusCode status = HttpStatusCode.BadGateway;
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    if (credentials != null) request.Credentials = credentials;
                    if (body != null && body.Length > 0)
                    {
                        request.Method = "POST";
                        request.ContentType = contentType ?? "application/soap+xml; charset=utf-8";
                        using (Stream s = request.GetRequestStream()) { s.Write(body, 0, body.Length); }
                    }
                    HttpWebResponse response;
                    try { response = (HttpWebResponse)request.GetResponse(); }
                    catch (WebException ex) { response = (HttpWebResponse)ex.Response; if (response == null) throw; }
                    using (response)
                    using (MemoryStream ms = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(ms);
                        data = ms.ToArray();
                        status = response.StatusCode;
                        success = true;
                    }
                }
                catch (Exception) { }
                if (OnRequestCompleted != null) OnRequestCompleted(this, success, tag, url, data, status);
            });
        }
    }
}
