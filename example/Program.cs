using Dial.Css.Api.Client.PlugIns;
using Dial.Css.Api.Client.PlugIns.Enums;
using Dial.PlugInComponents.Model;

// The sender's own client is the stand-in in stubs/, which prints each event.
IPlugInStatisticsSender sender = new PlugInStatisticsSender(ToolName.GoldOnline, "Example Lighting");
await sender.SendPlugInStartStatistics(1031, 1920, 1080, "Example/1.0", "DE");
await sender.SendStatistics(PlugInAction.PdfExport, new Article { Name = "Downlight 20W", Number = "DL-20" });
