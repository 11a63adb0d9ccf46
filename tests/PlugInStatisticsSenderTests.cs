/*
 * Tests that PlugInStatisticsSender turns an action plus article or host details into one client
 * call, carrying tool name, action and manufacturer as strings and a data object stamped with the
 * current UTC time in an invariant format. The first three tests capture that call through a
 * recording client. The last uses the two-argument constructor and reads the JSON that this sender
 * writes to standard output.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Dial.Css.Api.Client.PlugIns.Enums;
using Dial.Css.Api.Client.PlugIns.Model;
using Dial.PlugInComponents.Model;
using Xunit;

namespace Dial.Css.Api.Client.PlugIns.Tests
{
    public class PlugInStatisticsSenderTests
    {
        /// <summary>
        /// The caller's client of the three-argument constructor; keeps the last call.
        /// </summary>
        private class RecordingClient : ICssApiClient
        {
            public string ToolName, Action, Manufacturer;
            public object Data;

            public Task SendAsync<T>(string toolName, string action, string manufacturer, T data)
            {
                (ToolName, Action, Manufacturer, Data) = (toolName, action, manufacturer, data);
                return Task.CompletedTask;
            }
        }

        private readonly RecordingClient _client = new RecordingClient();

        /// <summary>
        /// Each access builds a new sender, but all of them share _client. xUnit creates a fresh
        /// test class instance per test, so _client holds only the current test's call.
        /// </summary>
        private IPlugInStatisticsSender Sender => new PlugInStatisticsSender(ToolName.GoldOnline, "Acme", _client);

        private static void AssertInvariantUtcNow(string dateTime)
        {
            // This exact invariant pattern rejects culture-formatted text, such as de-DE's
            // day-first dotted dates, so the check fails if the sender formats with the current
            // culture.
            var sent = DateTime.ParseExact(dateTime, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // A negative difference fails too, so a local time stamped ahead of UTC is caught.
            Assert.InRange(DateTime.UtcNow - sent, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public async Task SendStatistics_HandsArticleInfoToCallersClient()
        {
            // A culture whose date format differs from the invariant one makes the time check
            // meaningful.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            await Sender.SendStatistics(PlugInAction.PdfExport, new Article { Name = "Downlight", Number = "DL-1" });

            Assert.Equal(("GoldOnline", "PdfExport", "Acme"), (_client.ToolName, _client.Action, _client.Manufacturer));
            var info = Assert.IsType<ArticleInfo>(_client.Data);
            // With no identifier given, InternalIdentifier is expected to be an empty string
            // rather than null.
            Assert.Equal(("Downlight", "DL-1", "Acme", ""), (info.ArticleName, info.ArticleNumber, info.CssApiManufacturer, info.InternalIdentifier));
            AssertInvariantUtcNow(info.DateTime);
        }

        [Fact]
        public async Task SendPlugInStartStatistics_WithoutHostDetails_SendsDefaults()
        {
            await Sender.SendPlugInStartStatistics();

            Assert.Equal("PlugInStart", _client.Action);
            var info = Assert.IsType<PlugInStartInfo>(_client.Data);
            // Without host details, numeric fields default to 0 and text fields to "unspecified".
            Assert.Equal((0, 0, 0, "unspecified", "unspecified"), (info.Lcid, info.DisplayWidth, info.DisplayHeight, info.UserAgent, info.Country));
        }

        [Fact]
        public async Task SendPlugInStartStatistics_WithHostDetails_PutsEachInItsField()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            await Sender.SendPlugInStartStatistics(1031, 1920, 1080, "Agent/1.0", "DE");

            var info = Assert.IsType<PlugInStartInfo>(_client.Data);
            Assert.Equal((1031, 1920, 1080, "Agent/1.0", "DE", "Acme"), (info.Lcid, info.DisplayWidth, info.DisplayHeight, info.UserAgent, info.Country, info.CssApiManufacturer));
            AssertInvariantUtcNow(info.DateTime);
        }

        [Fact]
        public async Task OwnClient_WritesEventToStandardOutput()
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                await new PlugInStatisticsSender(ToolName.SilverOffline, "Acme").SendStatistics(PlugInAction.IfcExport, new Article { Name = "Panel", Number = "P-2" });
            }
            finally
            {
                // Restoring the console in finally keeps a throwing send from leaving later tests
                // writing into this StringWriter.
                Console.SetOut(console);
            }

            // Parsing the whole output as one document requires the sender to write exactly one
            // JSON value and nothing else.
            var sent = JsonDocument.Parse(output.ToString()).RootElement;
            Assert.Equal("SilverOffline", sent.GetProperty("ToolName").GetString());
            Assert.Equal("IfcExport", sent.GetProperty("Action").GetString());
            Assert.Equal("Acme", sent.GetProperty("Manufacturer").GetString());
            Assert.Equal("P-2", sent.GetProperty("Data").GetProperty("ArticleNumber").GetString());
        }
    }
}
