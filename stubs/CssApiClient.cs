// Stand-in for the maker's CSS-API client library, which no registry serves; the cloud service
// it talks to can't be had here, so this client writes each event to standard output as JSON.
using System;
using System.Text.Json;
using System.Threading.Tasks;

namespace Dial.Css.Api.Client
{
    public interface ICssApiClient
    {
        Task SendAsync<T>(string toolName, string action, string manufacturer, T data);
    }

    public class CssApiClient : ICssApiClient
    {
        public Task SendAsync<T>(string toolName, string action, string manufacturer, T data)
        {
            Console.WriteLine(JsonSerializer.Serialize(new { ToolName = toolName, Action = action, Manufacturer = manufacturer, Data = data }));
            return Task.CompletedTask;
        }
    }
}
