using System.Runtime.CompilerServices;

namespace Torrinix.Messaging;

/// <summary>
/// Builds ErrorResponseMessage objects from XML; without a prefix or namespace manager the
/// 2030.5 defaults are used.
/// </summary>
public static class ErrorResponseMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ErrorResponseMessage GetErrorResponseMessageFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return new ErrorResponseMessage(
            xmlElement,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
}
