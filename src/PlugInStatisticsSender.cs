using System;
using System.Globalization;
using System.Threading.Tasks;
using Dial.Css.Api.Client.PlugIns.Enums;
using Dial.Css.Api.Client.PlugIns.Model;
using Dial.PlugInComponents.Model;

namespace Dial.Css.Api.Client.PlugIns
{
    /// <summary>
    /// Sends each event through one client, always with the tool name and manufacturer fixed when
    /// the sender is built.
    /// </summary>
    public class PlugInStatisticsSender : IPlugInStatisticsSender
    {
        private readonly ICssApiClient _client;
        private readonly ToolName _toolName;
        private readonly string _manufacturerName;

        public PlugInStatisticsSender(ToolName toolName, string manufacturerName)
        {
            _toolName = toolName;
            _manufacturerName = manufacturerName;
            // This overload creates its own client; the other overload takes one from the caller.
            _client = new CssApiClient();
        }

        public PlugInStatisticsSender(ToolName toolName, string manufacturerName, ICssApiClient client)
        {
            _toolName = toolName;
            _manufacturerName = manufacturerName;
            _client = client;
        }

        /// <summary>
        /// Send statistics via CSS-API from plugin to cloud.
        /// </summary>
        /// <param name="action">Plugin action of the type PlugInAction.</param>
        /// <param name="article">Object article</param>
        public async Task SendStatistics(PlugInAction action, Article article)
        {
            // The article must not be null. InternalIdentifier is left at its empty default, and
            // the UTC time uses invariant formatting, so the host culture does not change the
            // text.
            var articleInfo = new ArticleInfo
            {
                CssApiManufacturer = _manufacturerName,
                DateTime = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                ArticleName = article.Name,
                ArticleNumber = article.Number,
            };

            // The tool and action go out as enum member names.
            await _client.SendAsync(_toolName.ToString(), action.ToString(), _manufacturerName, articleInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// Send PlugInStart statistics via CSS-API from plugin to cloud with default values for host statistics.
        /// </summary>
        public async Task SendPlugInStartStatistics()
        {
            // Zeros and "unspecified" stand in when host details are not known.
            await SendPlugInStartStatistics(0, 0, 0, "unspecified", "unspecified").ConfigureAwait(false);
        }

        /// <summary>
        /// Send PlugInStart statistics via CSS-API from plugin to cloud with host statistics from parameter.
        /// </summary>
        public async Task SendPlugInStartStatistics(int lcid, int displayWith, int displayHeight, string userAgent, string country)
        {
            var plugInStartInfo = new PlugInStartInfo
            {
                CssApiManufacturer = _manufacturerName,
                DateTime = DateTime.UtcNow.ToString(CultureInfo.InvariantCulture),
                Lcid = lcid,
                DisplayWidth = displayWith,
                DisplayHeight = displayHeight,
                UserAgent = userAgent,
                Country = country,
            };

            await _client.SendAsync(_toolName.ToString(), PlugInAction.PlugInStart.ToString(), _manufacturerName, plugInStartInfo).ConfigureAwait(false);
        }
    }
}
