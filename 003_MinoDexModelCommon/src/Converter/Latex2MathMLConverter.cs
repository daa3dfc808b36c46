/*
 * Converts a LaTeX string to MathML by posting it as a form field named latex to a URL given at
 * construction. It returns the response body, or null on failure. StringDeserializer calls it for
 * each $$-delimited formula and passes the result to the SVG converter.
 */
namespace MinoDex.Model.Common.Converter
{
    using System.Threading.Tasks;
    using System.Net.Http;
    using System.Collections.Generic;
    using System;

    public interface ILatex2MathMLConverter
    {
        Task<string> ExecuteAsync(string latex);
    }

    public class Latex2MathMLConverter : ILatex2MathMLConverter
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly string _latex2MathMLUrl;

        public Latex2MathMLConverter(
            IHttpClientFactory httpClientFactory,
            string latex2MathMLUrl)
        {
            _httpClientFactory = httpClientFactory;
            _latex2MathMLUrl = latex2MathMLUrl;
        }

        public async Task<string> ExecuteAsync(string latex)
        {
            // Blank or null input returns null without a request; the SVG converter then also
            // returns null, so the formula stays as text.
            if (string.IsNullOrWhiteSpace(latex))
            {
                return null;
            }

            using (var httpClient = _httpClientFactory.CreateClient())
            {
                httpClient.DefaultRequestHeaders.Add("User-Agent", "Dalvator Education software (C#)");
                var parameters = new Dictionary<string, string>
                {
                    { "latex", latex },
                };

                var content = new FormUrlEncodedContent(parameters);
                var httpResponseMessage = await httpClient.PostAsync(_latex2MathMLUrl, content);

                // A non-success status yields null rather than an exception, but network errors
                // from PostAsync still propagate.
                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    return await httpResponseMessage.Content.ReadAsStringAsync();
                }

                return null;
            }
        }
    }
}
