/*
 * Posts MathML to a rendering URL given at construction, asking for a base64-encoded image with
 * metrics. It wraps the returned body in an HTML img element that also carries the LaTeX and
 * MathML as data attributes. A blank MathML or a non-success status yields null, which
 * StringDeserializer treats as a failed conversion, leaving the $$ formula in place.
 */
namespace MinoDex.Model.Common.Converter
{
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System;

    public interface IMathML2Base64EncodedSvgConverter
    {
        Task<string> ExecuteAsync(string mathml, string latex);
    }

    public class MathML2Base64EncodedSvgConverter : IMathML2Base64EncodedSvgConverter
    {
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly string _createImageFromMathMLUrl;

        public MathML2Base64EncodedSvgConverter(
            IHttpClientFactory httpClientFactory,
            string createImageFromMathMLUrl)
        {
            _httpClientFactory = httpClientFactory;
            _createImageFromMathMLUrl = createImageFromMathMLUrl;
        }

        public async Task<string> ExecuteAsync(string mathml, string latex)
        {
            if (string.IsNullOrWhiteSpace(mathml))
            {
                return null;
            }

            using (var httpClient = _httpClientFactory.CreateClient())
            {
                httpClient.DefaultRequestHeaders.Add("User-Agent", "Dalvator Education software (C#)");
                // The form sends the MathML plus fixed options: language en, metrics on,
                // centerbaseline off and base64 on.
                var parameters = new Dictionary<string, string>
                {
                    { "mml", mathml },
                    { "lang", "en" },
                    { "metrics", "true" },
                    { "centerbaseline", "false" },
                    { "base64", "true" },
                };

                var content = new FormUrlEncodedContent(parameters);
                var httpResponseMessage = await httpClient.PostAsync(_createImageFromMathMLUrl, content);

                if (httpResponseMessage.IsSuccessStatusCode)
                {
                    // The response body goes unchanged into the img src attribute.
                    var image = await httpResponseMessage.Content.ReadAsStringAsync();

                    // Angle brackets and double quotes are swapped for «, » and ¨ so the MathML
                    // fits inside a double-quoted attribute; for example <math> becomes «math».
                    var mathmlEscaped = mathml
                        .Replace("<", "«")
                        .Replace(">", "»")
                        .Replace("\"", "¨");
                    // In the LaTeX only double quotes are escaped, as &quot;, and every other
                    // character is kept as it is.
                    var result = $"<img data-latex=\"{latex.Replace("\"", "&quot;")}\" data-mathml=\"{mathmlEscaped}\" src=\"{image}\" role=\"math\" class=\"Wirisformula\">";
                    return result;
                }

                return null;
            }
        }
    }
}
