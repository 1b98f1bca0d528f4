/*
 * Runs one HTTP request as a temporary MonoBehaviour. A static Post, Get or Request call adds the
 * component through ComponentFactory and fills its fields with chained setters, and Unity later
 * runs Start as a coroutine. Start builds either a GET URL with query parameters or a form body
 * and waits for the WWW to finish. It then passes a GraphResult to the callback if one was given,
 * disposes the WWW and removes the component.
 */
using UnityEngine;
using System.Collections;
using Facebook.Unity;
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	internal class AsyncRequestString : MonoBehaviour {
		private Uri url;
		private HttpMethod method;
		private IDictionary<string, string> formData;
		private WWWForm query;
		private FacebookDelegate<IGraphResult> callback;

		/// <summary>
		/// Passing a Dictionary binds to the IDictionary overload of Request rather than the
		/// WWWForm one, so the data goes to SetFormData.
		/// </summary>
		internal static void Post(Uri url, Dictionary<string, string> formData = null, FacebookDelegate<IGraphResult> callback = null) {
			AsyncRequestString.Request(url, HttpMethod.POST, formData, callback);
		}

		internal static void Get(Uri url, Dictionary<string, string> formData = null, FacebookDelegate<IGraphResult> callback = null) {
			AsyncRequestString.Request(url, HttpMethod.GET, formData, callback);
		}

		internal static void Request(Uri url, HttpMethod method, WWWForm query = null, FacebookDelegate<IGraphResult> callback = null) {
			ComponentFactory.AddComponent<AsyncRequestString>()
				.SetUrl(url)
				.SetMethod(method)
				.SetQuery(query)
				.SetCallback(callback);
		}

		internal static void Request(Uri url, HttpMethod method, IDictionary<string, string> formData = null, FacebookDelegate<IGraphResult> callback = null) {
			ComponentFactory.AddComponent<AsyncRequestString>()
				.SetUrl(url)
				.SetMethod(method)
				.SetFormData(formData)
				.SetCallback(callback);
		}

		internal IEnumerator Start()
		{
			WWW www;
			if (this.method == HttpMethod.GET)
			{
				// Picks the separator by whether the URL already has a query: for example .../me
				// gives "?" and .../me?a=1 gives "&". Each escaped pair then adds "key=value&", so
				// {fields: id} makes "?fields=id&".
				string urlParams = url.AbsoluteUri.Contains("?") ? "&" : "?";
				if (this.formData != null)
				{
					foreach(KeyValuePair<string,string> pair in this.formData) {
						urlParams += string.Format("{0}={1}&", Uri.EscapeDataString(pair.Key), Uri.EscapeDataString (pair.Value));
					}
				}
				var headers = new Dictionary<string, string>()
				{
					{"User-Agent", Constants.GraphApiUserAgent},
				};
				www = new WWW(url + urlParams, null, headers);
			}
			else
			{
				if (this.query == null)
				{
					this.query = new WWWForm();
				}

				// DELETE is sent as a form post with a method field set to delete, because every
				// method other than GET goes through this form branch.
				if (this.method == HttpMethod.DELETE)
				{
					this.query.AddField("method", "delete");
				}

				if (this.formData != null)
				{
					foreach (KeyValuePair<string, string> pair in this.formData)
					{
						this.query.AddField(pair.Key, pair.Value);
					}
				}

				this.query.headers["User-Agent"] = Constants.GraphApiUserAgent;
				www = new WWW(this.url.AbsoluteUri, this.query);
			}

			yield return www;

			if (this.callback != null)
			{
				this.callback(new GraphResult(www));
			}

			www.Dispose();

			Destroy (this);
		}

		internal AsyncRequestString SetUrl(Uri url)
		{
			this.url = url;
			return this;
		}

		internal AsyncRequestString SetMethod(HttpMethod method)
		{
			this.method = method;
			return this;
		}

		internal AsyncRequestString SetFormData(IDictionary<string, string> formData)
		{
			this.formData = formData;
			return this;
		}

		internal AsyncRequestString SetQuery(WWWForm query)
		{
			this.query = query;
			return this;
		}

		internal AsyncRequestString SetCallback(FacebookDelegate<IGraphResult> callback)
		{
			this.callback = callback;
			return this;
		}
	}
}
