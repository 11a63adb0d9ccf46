/*
 * Holds the payload sent for an article action. SendStatistics fills the name, number,
 * manufacturer and time as a UTC invariant-culture string, and leaves InternalIdentifier empty.
 */
namespace Dial.Css.Api.Client.PlugIns.Model
{
    public class ArticleInfo
    {
        public string ArticleName { get; set; } = string.Empty;

        public string ArticleNumber { get; set; } = string.Empty;

        public string InternalIdentifier { get; set; } = string.Empty;

		public string CssApiManufacturer { get; set; } = string.Empty;

		public string DateTime { get; set; } = string.Empty;
    }
}
