/*
 * Sends one synchronous HTTP request and returns its status, its raw body and, for JSON responses,
 * the body deserialized to T. Headers combine the values fixed at construction with the per-call
 * ones. A single static HttpClient with a 30-second timeout is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace WK2014.RestClient
{
    /// <summary>
    /// Antwoord van een REST aanroep; Data is de geparste body
    /// </summary>
    public class RestResponse<T>
    {
        public System.Net.HttpStatusCode StatusCode { get; set; }
        public string Content { get; set; }
        public T Data { get; set; }
    }

    /// <summary>
    /// Eenvoudige REST client op HttpClient (volgt de proxy-instelling van het systeem)
    /// </summary>
    public class RestClient
    {
        /// <summary>
        /// Shared by all instances so connections are reused; per-request headers go on each
        /// HttpRequestMessage, never on this client.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        private readonly string _accept;
        private readonly string _contentType;
        private readonly string _userAgent;
        private readonly DataFormat _requestFormat;
        private readonly DataFormat _responseFormat;

        public RestClient(string accept, string contentType, string userAgent, DataFormat requestFormat, DataFormat responseFormat)
        {
            _accept = accept;
            _contentType = contentType;
            _userAgent = userAgent;
            _requestFormat = requestFormat;
            _responseFormat = responseFormat;
        }

        public RestResponse<T> Execute<T>(string baseUrl, HttpMethod method, string resource, object body, IDictionary<string, string> headers, IDictionary<string, string> parameters)
        {
            // Exactly one slash joins the two parts, so "api/" and "/Deelnemer" give
            // "api/Deelnemer".
            var url = baseUrl.TrimEnd('/') + "/" + resource.TrimStart('/');
            // Keys and values are escaped and joined with & or ? depending on whether the resource
            // already has a query; "Match?since=x" plus a=b gives "Match?since=x&a=b".
            if (parameters != null && parameters.Count > 0)
                url += (url.Contains("?") ? "&" : "?") + String.Join("&", parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));

            // The name of the app's own HttpMethod enum value, uppercased, becomes the verb, so
            // Get gives GET.
            var request = new HttpRequestMessage(new System.Net.Http.HttpMethod(method.ToString().ToUpperInvariant()), url);
            if (!String.IsNullOrEmpty(_accept))
                request.Headers.TryAddWithoutValidation("Accept", _accept);
            if (!String.IsNullOrEmpty(_userAgent))
                request.Headers.TryAddWithoutValidation("User-Agent", _userAgent);
            if (headers != null)
                foreach (var header in headers)
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            if (body != null)
            {
                request.Content = new StringContent(_requestFormat == DataFormat.Json ? JsonConvert.SerializeObject(body) : body.ToString(), Encoding.UTF8);
                // StringContent sets its own text content type; removing it first lets the
                // configured value replace it rather than sit beside it.
                request.Content.Headers.Remove("Content-Type");
                request.Content.Headers.TryAddWithoutValidation("Content-Type", _contentType);
            }

            using (var response = _client.Send(request))
            {
                // A non-success status throws here, so callers never get a RestResponse for an
                // error status.
                response.EnsureSuccessStatusCode();
                string content;
                using (var reader = new StreamReader(response.Content.ReadAsStream()))
                    content = reader.ReadToEnd();
                // For any response format other than JSON, Data stays at its default and only
                // Content is filled.
                return new RestResponse<T>
                {
                    StatusCode = response.StatusCode,
                    Content = content,
                    Data = _responseFormat == DataFormat.Json ? JsonConvert.DeserializeObject<T>(content) : default(T)
                };
            }
        }
    }
}
