/*
 * Sends a POST with an empty JSON body to a URL and returns the whole response body as a string.
 */
using System.IO;
using System.Net;
using System.Reflection;

namespace PilotShare.Server.Models
{
    class WebRequestHelper
    {

        public static string  Request(string url )
        {
            HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
            // The user agent is the entry assembly's name; a non-success status makes GetResponse
            // throw a WebException.
            request.UserAgent =Assembly.GetEntryAssembly().GetName().Name;
            request.ContentLength = 0;
            request.Method = "POST";
            request.ContentType = "application/json";
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    return sr.ReadToEnd();
                }

            }
        }
    }
}
