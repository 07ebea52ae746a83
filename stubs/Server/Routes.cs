// Part of the stand-in web API (see StewardServer.cs): how a route is declared and answered.
// A route is a static method Reply Name(Call) marked [ApiRoute("api/…")] in any class of this
// assembly; StewardServer maps every one it finds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace HealthSteward.Server
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ApiRouteAttribute : Attribute
    {
        public ApiRouteAttribute(string ByPath)
        {
            Path = ByPath;
        }

        /// <summary>
        /// The route: the [Description] of the app's ApiLocation member.
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Answered without a signed-in token; otherwise an unknown token gets Unauthorized.
        /// </summary>
        public bool Open { get; set; }
    }

    public class Route
    {
        public bool NeedsAccount { get; set; }

        public Func<Call, Reply> Handler { get; set; }
    }

    public static class Routes
    {
        public static IReadOnlyDictionary<string, Route> All { get; } = typeof(Routes).Assembly.GetTypes()
            .SelectMany(x => x.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Select(x => new { Method = x, Attribute = x.GetCustomAttribute<ApiRouteAttribute>() })
            .Where(x => x.Attribute != null)
            .ToDictionary(x => x.Attribute.Path, x => new Route
            {
                NeedsAccount = !x.Attribute.Open,
                Handler = (Func<Call, Reply>)x.Method.CreateDelegate(typeof(Func<Call, Reply>))
            });
    }

    /// <summary>
    /// One posted request: its token, its data, and the store it is answered from.
    /// </summary>
    public class Call
    {
        public Call(Store ByStore, string ByToken, JToken ByData, IHeaderDictionary ByHeaders)
        {
            Store = ByStore;
            Token = ByToken;
            Data = ByData;
            Headers = ByHeaders;
            Session = ByStore.Session(ByToken);
        }

        public Store Store { get; }

        public string Token { get; }

        public JToken Data { get; }

        public IHeaderDictionary Headers { get; }

        /// <summary>
        /// The signed-in session of the token; null when there is none.
        /// </summary>
        public Session Session { get; }

        public JObject Account
        {
            get { return Session == null ? null : Session.Account; }
        }

        public T DataAs<T>()
        {
            return Data == null || Data.Type == JTokenType.Null ? default(T) : Data.ToObject<T>();
        }
    }

    /// <summary>
    /// The answer: the HTTP status and the envelope's Code (0 is success), Message and Data.
    /// </summary>
    public class Reply
    {
        public HttpStatusCode Status { get; set; }

        public int Code { get; set; }

        public string Message { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// When set, the body is these bytes instead of the envelope.
        /// </summary>
        public byte[] Body { get; set; }

        public static Reply Ok(object ByData = null, int ByCode = 0, string ByMessage = null)
        {
            return new Reply { Status = HttpStatusCode.OK, Code = ByCode, Message = ByMessage, Data = ByData };
        }

        /// <summary>
        /// A refusal; its Code is the HTTP status.
        /// </summary>
        public static Reply Fail(HttpStatusCode ByStatus, string ByMessage)
        {
            return new Reply { Status = ByStatus, Code = (int)ByStatus, Message = ByMessage };
        }

        public static Reply Unauthorized()
        {
            return Fail(HttpStatusCode.Unauthorized, "登入已逾時，請重新登入");
        }
    }
}
