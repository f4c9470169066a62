// Stand-in of the Unity engine, not the engine: WWW as a real GET with HttpClient, through the proxy that http_proxy names.
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		public string text;
		public string error;
		readonly Task request;

		public WWW (string url)
		{
			request = Get (url);
		}

		/// <summary>A coroutine that yields this goes on once it is true.</summary>
		public bool isDone { get { return request.IsCompleted; } }

		async Task Get (string url)
		{
			string proxy = Environment.GetEnvironmentVariable ("http_proxy");
			try {
				using HttpClient client = new HttpClient (new HttpClientHandler { UseProxy = proxy != null, Proxy = proxy == null ? null : new WebProxy (proxy) });
				using HttpResponseMessage response = await client.GetAsync (url);
				if (response.IsSuccessStatusCode)
					text = await response.Content.ReadAsStringAsync ();
				else
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}
}
