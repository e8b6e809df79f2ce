// Stand-in for the vendor's web-service server: the ASMX services the client calls, run by Mono's own
// System.Web. Main creates the ASP.NET application domain on this folder; inside it an HttpListener on
// 127.0.0.1 hands each request to HttpRuntime.ProcessRequest.
// Start: mono bin/Server.dll <port> <data folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace StandIn
{
    public class Host : MarshalByRefObject
    {
        public static void Main(string[] args)
        {
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(typeof(Host).Assembly.Location)));
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Run(int.Parse(args[0]), Path.GetFullPath(args[1]), Path.Combine(root, "Seed.txt"));
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Run(int port, string dataFolder, string seedFile)
        {
            Store.Open(dataFolder, seedFile);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            try
            {
                WorkerRequest request = new WorkerRequest(context);
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            finally
            {
                context.Response.Close();
            }
        }
    }

    // One HTTP request, as ASP.NET sees it.
    class WorkerRequest : SimpleWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly byte[] body;
        private readonly MemoryStream output = new MemoryStream();
        public readonly ManualResetEvent Done = new ManualResetEvent(false);

        public WorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
        {
            this.context = context;
            MemoryStream input = new MemoryStream();
            context.Request.InputStream.CopyTo(input);
            body = input.ToArray();
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetUriPath() { return context.Request.Url.AbsolutePath; }
        public override string GetFilePath() { return context.Request.Url.AbsolutePath; }
        public override string GetPathInfo() { return ""; }
        public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new[] { name, context.Request.Headers[name] });
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return body; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return body.Length; }
        public override int GetPreloadedEntityBodyLength() { return body.Length; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }

        public override void SendStatus(int statusCode, string statusDescription) { context.Response.StatusCode = statusCode; }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                context.Response.ContentType = value;
            else if (!name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) && !name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                context.Response.Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

        public override void FlushResponse(bool finalFlush)
        {
            if (finalFlush)
            {
                context.Response.ContentLength64 = output.Length;
                output.WriteTo(context.Response.OutputStream);
            }
        }

        public override void EndOfRequest() { Done.Set(); }
    }
}
