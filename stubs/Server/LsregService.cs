// Stand-in for the remote service lsregInfo.service: answers the module's calls, sent as JSON
// {"method": name, "args": [...]} over HTTP on loopback, from a list of registration records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LsregServer
{
    public class LsregService
    {
        public const string ServiceName = "lsregInfo.service";

        private readonly List<Dictionary<string, string>> records;
        private readonly HttpListener listener = new HttpListener();

        public LsregService(List<Dictionary<string, string>> records)
        {
            this.records = records;
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8090/";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registrations.json");
            new LsregService(JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(file))).Start(url);
            Console.WriteLine("lsregInfo.service listening on " + url);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Listens on the URL (ending with '/') and answers every request in the background.
        /// </summary>
        public void Start(string url)
        {
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context = await listener.GetContextAsync();
                    Answer(context);
                }
            });
        }

        private void Answer(HttpListenerContext context)
        {
            string answer;
            try
            {
                if (!context.Request.Url.AbsolutePath.EndsWith("/" + ServiceName))
                {
                    throw new ArgumentException("no such service: " + context.Request.Url.AbsolutePath);
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JObject request = JObject.Parse(body);
                JArray args = (JArray)request["args"];
                switch ((string)request["method"])
                {
                    case "getLsregQueryList":
                        answer = JsonConvert.SerializeObject(GetList((string)args[0], (int)args[1], (int)args[2]));
                        break;
                    case "getLsregQueryDetail":
                        answer = JsonConvert.SerializeObject(new { OdiRecord = GetDetail((string)args[0], (string)args[1], (string)args[2]) });
                        break;
                    default:
                        throw new ArgumentException("no such method: " + request["method"]);
                }
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                answer = ex.Message;
                context.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Page pageNo (from 1) of pageSize rows of the branch's registrations, with the branch's total.
        /// </summary>
        private object GetList(string encode, int pageNo, int pageSize)
        {
            List<Dictionary<string, string>> branch = records.Where(r => r["ENCODE"] == encode).ToList();
            return new { TotalCount = branch.Count, Data = branch.Skip((pageNo - 1) * pageSize).Take(pageSize) };
        }

        private Dictionary<string, string> GetDetail(string oloanno, string signno, string ferno)
        {
            Dictionary<string, string> record = records.FirstOrDefault(r => r["OLOANNO"] == oloanno && r["SIGNNO"] == signno && r["FERNO"] == ferno);
            if (record == null)
            {
                throw new KeyNotFoundException(string.Format("no registration {0} / {1} / {2}", oloanno, signno, ferno));
            }
            return record;
        }
    }
}
