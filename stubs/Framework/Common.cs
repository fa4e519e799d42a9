// Stand-in for the shell framework's remote-call and session classes (ELDATRA.DC.INV.CL.Common):
// HSNProxy sends each interface call as JSON over HTTP to ServerUrl + service name.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using Newtonsoft.Json;

namespace ELDATRA.DC.INV.CL.Common
{
    public class HSNProxy
    {
        /// <summary>
        /// Base URL of the server, set by the shell from its settings.
        /// </summary>
        public static string ServerUrl { get; set; }

        private readonly string serviceName;

        public HSNProxy(string serviceName)
        {
            this.serviceName = serviceName;
        }

        /// <summary>
        /// Returns an object implementing the interface whose every call goes to the service.
        /// </summary>
        protected object CreateProxy(Type interfaceType)
        {
            return new ServiceCall(interfaceType, ServerUrl + serviceName).GetTransparentProxy();
        }

        private class ServiceCall : RealProxy
        {
            private readonly string url;

            public ServiceCall(Type interfaceType, string url) : base(interfaceType)
            {
                this.url = url;
            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                try
                {
                    using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        string answer = client.UploadString(url, JsonConvert.SerializeObject(new { method = call.MethodName, args = call.Args }));
                        object value = JsonConvert.DeserializeObject(answer, ((MethodInfo)call.MethodBase).ReturnType);
                        return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
                    }
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        return new ReturnMessage(new InvalidOperationException(reader.ReadToEnd(), ex), call);
                    }
                }
                catch (Exception ex)
                {
                    return new ReturnMessage(ex, call);
                }
            }
        }
    }

    /// <summary>
    /// The logged-in operator, set by the shell.
    /// </summary>
    public static class SystemContext
    {
        private static UserInfo user;

        public static UserInfo GetUser()
        {
            return user;
        }

        public static void SetUser(UserInfo value)
        {
            user = value;
        }
    }

    public class UserInfo
    {
        /// <summary>
        /// Organisation code of the operator's login branch.
        /// </summary>
        public string OrgCode { get; set; }
    }
}
