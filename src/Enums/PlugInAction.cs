/*
 * Each action is sent by its member name via ToString, so renaming a member changes the reported
 * text.
 */
namespace Dial.Css.Api.Client.PlugIns.Enums
{
    public enum PlugInAction
    {
        PlugInStart,
        SendToDialux,
        PhotometryExport,
        PdfExport,
        UniXmlExport,
        UldExport,
        DeeplinkClick,
        IfcExport,
    }
}
