/*
 * Sends one JSON command to an access device's HTTP API. Callers pass "http://<ip>/<command>";
 * the device answers it at /<command>.fcgi, with ?session=<s> once logged in.
 */
using System.Net;
using System.Text;

namespace ApiControlId
{
    public static class WebJson
    {
        /// <summary>
        /// Posts the JSON and returns the reply body. An HTTP error reaches the caller as a WebException.
        /// </summary>
        public static string Send(string url, string json, string session = null)
        {
            string endereco = url + ".fcgi" + (session != null ? "?session=" + session : "");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(endereco);
            request.Method = "POST";
            request.ContentType = "application/json";
            request.ServicePoint.Expect100Continue = false;
            byte[] corpo = Encoding.UTF8.GetBytes(json);
            request.ContentLength = corpo.Length;
            using (Stream stream = request.GetRequestStream())
                stream.Write(corpo, 0, corpo.Length);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
