/*
 * Holds the payload sent when a plug-in starts. The parameterless overload sends zeros and
 * "unspecified" here. UserAgent and Country default to null.
 */
namespace Dial.Css.Api.Client.PlugIns.Model
{
    public class PlugInStartInfo
	{
		public int Lcid { get; set; }

		public int DisplayWidth { get; set; }

		public int DisplayHeight { get; set; }

		public string UserAgent { get; set; }

		public string Country { get; set; }

		public string CssApiManufacturer { get; set; } = string.Empty;

		public string DateTime { get; set; } = string.Empty;
	}
}
