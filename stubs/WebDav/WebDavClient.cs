// Stand-in for the WebDAV client library (namespace WebDav) that TranslateTool's Send uses to upload
// the zipped language files; that package is not served here. Only the members TranslateTool calls:
// WebDavClientParams, WebDavClient.PutFile (a real HTTP PUT through HttpClient) and
// WebDavResponse.IsSuccessful.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace WebDav
{
    public class WebDavClientParams
    {
        public Uri BaseAddress { get; set; }
        public ICredentials Credentials { get; set; }
    }

    public class WebDavResponse
    {
        private readonly int _statusCode;

        public WebDavResponse(int statusCode)
        {
            _statusCode = statusCode;
        }

        public bool IsSuccessful => _statusCode >= 200 && _statusCode <= 299;
    }

    public class WebDavClient : IDisposable
    {
        private readonly HttpClient _client;

        public WebDavClient(WebDavClientParams clientParams)
        {
            var handler = new HttpClientHandler { Credentials = clientParams.Credentials, PreAuthenticate = true };
            _client = new HttpClient(handler) { BaseAddress = clientParams.BaseAddress };
        }

        /// <summary>Uploads the stream to requestUri (absolute, or relative to BaseAddress) with PUT.</summary>
        public async Task<WebDavResponse> PutFile(string requestUri, Stream stream)
        {
            using (var content = new StreamContent(stream))
            using (var response = await _client.PutAsync(requestUri, content).ConfigureAwait(false))
            {
                return new WebDavResponse((int)response.StatusCode);
            }
        }

        public void Dispose()
        {
            _client.Dispose();
        }
    }
}
