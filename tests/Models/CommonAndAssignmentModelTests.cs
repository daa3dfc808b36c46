/*
 * Tests model-layer code: how StringDeserializer rewrites rich-text HTML and renders formulas
 * through two HTTP converters, how template resources are defaulted, completed and reduced to
 * their differences, and how ResourceListConverter reads and writes resource lists as JSON. The
 * formula test starts the ResultsApi host in-process on a free loopback port and points both
 * converters at its endpoints. The other tests run purely in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using MinoDex.Model;
using MinoDex.Model.AssignmentTemplate;
using MinoDex.Model.Common.Converter;
using MinoDex.Model.Context;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Models;

public class CommonAndAssignmentModelTests
{
    [Fact]
    public void StringDeserializerCleansLegacyRichText()
    {
        // The input packs empty paragraphs, align attributes, a font tag, strike and empty bold
        // tags, a newline between paragraphs, a blob image link and a $$ formula into one call, so
        // every rewrite is checked at once.
        var html = new StringDeserializer().Execute("<html><body><p></p><p align=\"center\"><font size=\"12\" color=\"#FF0000\">red</font> <s>old</s><b></b></p>\n<p align=\"left\"><img src=\"/RetrieveBlob?assetId=42\"> $$x^2$$</p></body></html>");

        // Traced through the expected string: empty p and b are dropped, align center becomes a
        // text-align style while align left vanishes, font becomes a span with a px size, s
        // becomes del, the newline becomes br, the assetId link becomes {{DOWNLOAD_URL}}/42, and
        // the formula stays text because no converters were given.
        Assert.Equal("<p style=\"text-align:center\"><span style=\"font-size:12px;color:#FF0000;\">red</span> <del>old</del></p><br><p><img src=\"{{DOWNLOAD_URL}}/42\"> $$x^2$$</p>", html);
        // Empty input gives an empty string back.
        Assert.Equal("", new StringDeserializer().Execute(""));
    }

    [Fact]
    public async Task StringDeserializerRendersFormulasThroughTheRenderingService()
    {
        await using var api = ResultsApi.ResultsApi.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default", "Warning" });
        await api.StartAsync();
        var address = api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        var http = new ServiceCollection().AddHttpClient().BuildServiceProvider().GetRequiredService<IHttpClientFactory>();
        // Formulas pass through two steps: LaTeX to MathML at one endpoint, then MathML to a
        // base64 SVG at the other.
        var deserializer = new StringDeserializer(new Latex2MathMLConverter(http, address + "/formula/latex2mathml"), new MathML2Base64EncodedSvgConverter(http, address + "/formula/mathml2image"));

        // Only x<1 gets rendered; the blank "$$ $$" and the empty "$$$$" stay as literal text.
        var html = deserializer.Execute("a $$ $$ b $$x<1$$ c $$$$");

        var image = "data:image/svg+xml;base64," + Convert.ToBase64String(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\"><text y=\"16\">x&lt;1</text></svg>"));
        // The img keeps the LaTeX source, the MathML with its angle brackets and quotes written as
        // « » and ¨, and the SVG as a data URI.
        Assert.Equal($"a $$ $$ b <img data-latex=\"x<1\" data-mathml=\"«math xmlns=¨http://www.w3.org/1998/Math/MathML¨»«mtext»x&lt;1«/mtext»«/math»\" src=\"{image}\" role=\"math\" class=\"Wirisformula\"> c $$$$", html);
    }

    [Fact]
    public void TemplateResourcesDefaultsAndDifferences()
    {
        // The defaults hold exactly one resource per key, in the same order as GetAllKeys.
        Assert.Equal(Resource.GetAllKeys(), Resource.GetDefaultResources().Select(r => r.Key));
        Assert.False(Resource.GetDefaultForKey("button.text-highlighter").Show);
        Assert.True(Resource.GetDefaultForKey("button.print").Show);
        // An unknown key still yields a resource, hidden.
        Assert.False(Resource.GetDefaultForKey("unknown.key").Show);

        var data = new AssignmentTemplateData();
        // New template data carries the current model version.
        Assert.Equal(ModelVersion.Version, data.Version);
        data.Resources.Add(new Resource { Key = "button.print", Show = false, Translations = Array.Empty<ResourceTranslation>() });
        data.Resources = data.Resources.MapToCompleteList();
        Assert.Equal(Resource.GetAllKeys().Count, data.Resources.Count);
        Assert.False(data.Resources.Single(r => r.Key == "button.print").Show);

        data.Resources.Single(r => r.Key == "label.next").Mode = ResourceMode.UseNoDefaults;
        data.Resources.Add(new Resource { Key = "custom.key", Show = true });
        // Only entries that differ from their defaults remain, in list order: print for Show,
        // label.next for its mode, and custom.key because it has no default.
        Assert.Equal(new[] { "button.print", "label.next", "custom.key" }, data.Resources.MapToDifferenceFromDefault().Select(r => r.Key));
        // An empty list completes to the full default set.
        Assert.Equal(Resource.GetAllKeys().Count, new List<Resource>().MapToCompleteList().Count);
    }

    [Fact]
    public void ResourceListConverterReadsTheTypeOfEachResource()
    {
        // Four entries: a typed external-content resource with a lowercase type name, an untyped
        // one, one with an unknown $type, and a bare number.
        var json = "[{\"$type\":\"minodex.model.assignmenttemplate.externalcontentresource, minodex.model\",\"Key\":\"web\",\"Url\":\"http://127.0.0.1/page\",\"Show\":true},{\"Key\":\"button.print\"},{\"$type\":\"Other, Assembly\",\"Key\":\"other\"},3]";

        var resources = JsonConvert.DeserializeObject<List<Resource>>(json, new ResourceListConverter());

        // The number is dropped, and the unknown $type falls back to a plain Resource.
        Assert.Equal(3, resources.Count);
        Assert.Equal("http://127.0.0.1/page", Assert.IsType<ExternalContentResource>(resources[0]).Url);
        Assert.IsType<Resource>(resources[1]);
        Assert.IsType<Resource>(resources[2]);
        // A null Resources property round-trips as null, not as an empty list.
        var noList = JsonConvert.SerializeObject(new AssignmentTemplateData { Resources = null }, new ResourceListConverter());
        Assert.Null(JsonConvert.DeserializeObject<AssignmentTemplateData>(noList, new ResourceListConverter()).Resources);
    }

    [Fact]
    public void ResourceListConverterWritesWhatItReads()
    {
        var settings = JsonSettings.Settings;
        settings.Converters.Add(new ResourceListConverter());
        var resources = new List<Resource> { new ExternalContentResource { Key = "web", Url = "http://127.0.0.1/page" }, new Resource { Key = "button.print", Show = true } };

        // The subtype survives only if what the converter writes carries a type its own reader
        // accepts.
        var back = JsonConvert.DeserializeObject<List<Resource>>(JsonConvert.SerializeObject(resources, settings), settings);

        Assert.Equal("http://127.0.0.1/page", Assert.IsType<ExternalContentResource>(back[0]).Url);
        Assert.Equal(("button.print", true), (Assert.IsType<Resource>(back[1]).Key, back[1].Show));
    }
}
