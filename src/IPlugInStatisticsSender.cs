/*
 * Reports plug-in usage, either an action on an article or a plug-in start. A start can be
 * reported with host details or without them, in which case defaults are used.
 */
using System.Threading.Tasks;
using Dial.Css.Api.Client.PlugIns.Enums;
using Dial.PlugInComponents.Model;

namespace Dial.Css.Api.Client.PlugIns
{
    public interface IPlugInStatisticsSender
    {
        Task SendStatistics(PlugInAction action, Article article);

        Task SendPlugInStartStatistics();

        Task SendPlugInStartStatistics(int lcid, int displayWith, int displayHeight, string userAgent, string country);
    }
}
