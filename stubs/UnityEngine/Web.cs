// Engine stand-in: the legacy WWW / WWWForm requests, made for real over HTTP. Every request of the
// game goes to the one base URL of the GAME_SERVER_URL setting, keeping its path and query; with the
// setting unset there is no network, and requests fail at once.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
    }

    public class WWW
    {
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
        private readonly Task<(string text, string error)> request;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            request = Send(url, form);
        }

        private static async Task<(string, string)> Send(string url, WWWForm form)
        {
            Uri target = Host.Redirect(new Uri(url));
            if (target == null) return ("", "Cannot resolve destination host");
            try
            {
                HttpResponseMessage response = form == null
                    ? await client.GetAsync(target).ConfigureAwait(false)
                    : await client.PostAsync(target, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return response.IsSuccessStatusCode ? (body, null) : (body, (int)response.StatusCode + " " + response.ReasonPhrase);
            }
            catch (Exception e)
            {
                return ("", e.Message);
            }
        }

        // The request runs beside the game; reading any of these waits for its answer, so a run
        // does not depend on how fast frames go by.
        public bool isDone { get { request.Wait(); return true; } }
        public string text { get { return request.Result.text; } }
        public string error { get { return request.Result.error; } }
    }

    /// <summary>Sends the game's System.Net.WebClient calls to the same server as WWW.</summary>
    internal class RedirectingRequestCreator : IWebRequestCreate
    {
        public WebRequest Create(Uri uri)
        {
            Uri target = Host.Redirect(uri);
            if (target == null) throw new WebException("Cannot resolve destination host", WebExceptionStatus.NameResolutionFailure);
            return WebRequest.CreateHttp(target);
        }

        internal static void Register()
        {
            WebRequest.RegisterPrefix("http://", new RedirectingRequestCreator());
            WebRequest.RegisterPrefix("https://", new RedirectingRequestCreator());
        }
    }
}
