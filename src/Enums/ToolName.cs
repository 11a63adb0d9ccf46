/*
 * Each member's name is sent as the tool identifier with every statistics call.
 */
namespace Dial.Css.Api.Client.PlugIns.Enums
{
    public enum ToolName
    {
        SilverOffline,
        SilverOnline,
        BasicGoldOffline,
        BasicGoldOnline,
        GoldOffline,
        GoldOnline,
    }
}
