// Stand-in for Unity's UnityEngine.Networking.UnityWebRequest: only the members that the game's
// scripts call. http(s) goes through HttpClient; file:// and plain paths read the file system.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient();

        readonly string url;
        readonly string postData;

        UnityWebRequest(string url, string postData)
        {
            this.url = url;
            this.postData = postData;
        }

        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        /// <summary>Set when the file is missing or the connection fails; text then stays "".</summary>
        public bool isNetworkError { get; private set; }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri, null);
        }

        public static UnityWebRequest Post(string uri, string postData)
        {
            return new UnityWebRequest(uri, postData);
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation();
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                Task.Run(async () =>
                {
                    try
                    {
                        HttpResponseMessage response = postData == null
                            ? await client.GetAsync(url)
                            : await client.PostAsync(url, new StringContent(postData, Encoding.UTF8, "application/x-www-form-urlencoded"));
                        downloadHandler.text = await response.Content.ReadAsStringAsync();
                    }
                    catch (Exception)
                    {
                        isNetworkError = true;
                    }
                    operation.isDone = true;
                });
            }
            else
            {
                // A local file is read synchronously, so isDone is already true when
                // SendWebRequest returns; Unity completes requests asynchronously.
                string path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
                if (File.Exists(path))
                {
                    downloadHandler.text = File.ReadAllText(path);
                }
                else
                {
                    isNetworkError = true;
                }
                operation.isDone = true;
            }
            return operation;
        }

        /// <summary>Nothing native is held here: the text is a managed string.</summary>
        public void Dispose()
        {
        }
    }
}
