using System.Net;
using System.Text;

namespace BelviRel.Web
{
    public class WebReq
    {
        /// <summary>
        /// HTTP GET; the body as UTF-8 text.
        /// </summary>
        public static string Request(string URL)
        {
            using (WebClient Client = new WebClient())
            {
                Client.Encoding = Encoding.UTF8;
                return Client.DownloadString(URL);
            }
        }
    }
}
