// Stand-in for the game's server (BuryingPoiMgr's ServerURL), own code over HttpListener: it listens
// on 127.0.0.1 ports 80 and 1022, appends each action log POSTed to /action_log on 1022 to a file,
// serves GETs from a folder, and prints each request that it answers.
// Usage: LogServer [folder to serve, by default the one beside it] [action log file, by default action_log.txt]
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

public static class LogServer
{
    public static void Main(string[] args)
    {
        string folder = args.Length > 0 ? args[0] : AppContext.BaseDirectory;
        string logFile = args.Length > 1 ? args[1] : "action_log.txt";
        Start(folder, logFile);
        Console.WriteLine("Listening on http://127.0.0.1:80 and http://127.0.0.1:1022, serving " + folder + ", action logs to " + logFile);
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(string folder, string logFile)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:80/");
        listener.Prefixes.Add("http://127.0.0.1:1022/");
        listener.Start();
        Task.Run(() =>
        {
            while (listener.IsListening)
            {
                Answer(listener.GetContext(), folder, logFile);
            }
        });
        return listener;
    }

    static void Answer(HttpListenerContext context, string folder, string logFile)
    {
        HttpListenerRequest request = context.Request;
        byte[] body = new byte[0];
        int status = 404;
        if (request.HttpMethod == "POST" && request.Url.Port == 1022 && request.Url.AbsolutePath == "/action_log")
        {
            using (StreamReader reader = new StreamReader(request.InputStream))
            {
                File.AppendAllText(logFile, reader.ReadToEnd() + "\n");
            }
            status = 200;
        }
        else if (request.HttpMethod == "GET")
        {
            string path = Path.Combine(folder, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/'));
            if (File.Exists(path))
            {
                body = File.ReadAllBytes(path);
                status = 200;
            }
        }
        Console.WriteLine(request.HttpMethod + " " + request.Url + " " + status);
        context.Response.StatusCode = status;
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }
}
