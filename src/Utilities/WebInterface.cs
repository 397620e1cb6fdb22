using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

/// <summary>
/// Downloads one URL at a time over HTTP in the background. The constructor sets the timeout and
/// cookies; get() starts the download and sets busy until it ends, and the static fields report
/// progress and the result. In the global namespace, where AppVersion and SoftwareUpdateDialog
/// both find it.
/// </summary>
public class WebInterface
{
    private static int timeout = 30 * 1000;
    private static CookieContainer cookies;
    private static HttpWebRequest request;

    public static volatile bool busy;
    public static bool error;
    public static string error_message = "";
    public static string response_data = "";
    public static byte[] response_bytes = new byte[0];
    public static long data_received;
    public static long data_length;
    public static int progress;

    public WebInterface(int timeout_ms, CookieContainer cookie_container)
    {
        timeout = timeout_ms;
        cookies = cookie_container;
    }

    public static void get(string url)
    {
        busy = true;
        error = false;
        error_message = "";
        response_data = "";
        response_bytes = new byte[0];
        data_received = 0;
        data_length = 0;
        progress = 0;

        Thread thread = new Thread(() => download(url));
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>Stops the download; it ends with error set.</summary>
    public static void Abort()
    {
        HttpWebRequest r = request;
        if (r != null)
            r.Abort();
    }

    private static void download(string url)
    {
        try
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = timeout;
            request.ReadWriteTimeout = timeout;
            request.CookieContainer = cookies;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            using (MemoryStream data = new MemoryStream())
            {
                data_length = Math.Max(response.ContentLength, 0);
                byte[] buffer = new byte[8192];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    data.Write(buffer, 0, n);
                    data_received += n;
                    if (data_length > 0)
                        progress = (int)Math.Min(100, data_received * 100 / data_length);
                }
                response_bytes = data.ToArray();

                Encoding encoding = Encoding.UTF8;
                try
                {
                    if (!string.IsNullOrEmpty(response.CharacterSet))
                        encoding = Encoding.GetEncoding(response.CharacterSet);
                }
                catch (ArgumentException) { }
                response_data = encoding.GetString(response_bytes);
            }
        }
        catch (Exception e)
        {
            // For example "The remote server returned an error: (404) Not Found."
            error = true;
            error_message = e.Message;
        }
        request = null;
        busy = false;
    }
}
