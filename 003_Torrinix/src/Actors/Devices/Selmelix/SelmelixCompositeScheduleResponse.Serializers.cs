/*
 * Turns JSON elements and XML elements into SelmelixCompositeScheduleResponse by handing them to
 * the record's internal constructors. This happens either directly or through the
 * Torrinix.Text.Json object and array helpers, which find the named property or child and apply a
 * factory to it. The JSON factories are static lambdas, and the XML ones reuse the element-only
 * reader as a method group, so every path ends in the same constructors. The single-value TryGet
 * readers return nullable results, the JSON TryGet array reader returns a nullable list, and the
 * XML TryGet array reader returns a non-nullable one.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Extension readers that build SelmelixCompositeScheduleResponse from a JSON element, either the
/// element itself or a named property of it.
/// </summary>
public static class SelmelixCompositeScheduleResponseJsonSerializer
{
    /// <summary>
    /// Reads the element itself as the object, with no property lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse GetSelmelixCompositeScheduleResponse(this JsonElement element) =>           
        new SelmelixCompositeScheduleResponse(element);

    /// <summary>
    /// The static lambda cannot capture locals, so it only forwards the found element to the
    /// constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse GetSelmelixCompositeScheduleResponse(this JsonElement element, string propertyName) =>           
        element.GetObject(propertyName, static e=>new SelmelixCompositeScheduleResponse(e ));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse? TryGetSelmelixCompositeScheduleResponse(this JsonElement element, string propertyName) =>           
        element.TryGetObject(propertyName, static e=>new SelmelixCompositeScheduleResponse(e ));

            /// <summary>
            /// Here the element itself is expected to be the array; the overload below first looks
            /// up a property.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponse> GetSelmelixCompositeScheduleResponseArray(this JsonElement element) =>           
            element.GetObjectArray(static e=>new SelmelixCompositeScheduleResponse(e ));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponse> GetSelmelixCompositeScheduleResponseArray(this JsonElement element, string propertyName) =>           
            element.GetObjectArray(propertyName, static e=>new SelmelixCompositeScheduleResponse(e ));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixCompositeScheduleResponse>? TryGetSelmelixCompositeScheduleResponseArray(this JsonElement element, string propertyName) =>           
            element.TryGetObjectArray(propertyName, static e=>new SelmelixCompositeScheduleResponse(e ));
            
}

/// <summary>
/// XML readers for SelmelixCompositeScheduleResponse. When no prefix or namespace manager is given,
/// the prefix "ns" is bound to the IEEE 2030.5 namespace, so lookups resolve against that namespace
/// by default.
/// </summary>
public static class SelmelixCompositeScheduleResponseXmlSerializer
{
    /// <summary>
    /// With no arguments, the prefix becomes "ns" and a manager binding "ns" to
    /// urn:ieee:std:2030.5:ns is requested from the element; the record constructor then looks up
    /// its own child with an empty prefix and this manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse GetSelmelixCompositeScheduleResponseFromElement(this XmlElement xmlElement, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null) =>
        new SelmelixCompositeScheduleResponse(xmlElement,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// When nsmgr is null, the default manager is requested on every call, so a caller reading many
    /// elements can pass one manager to reuse.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse GetSelmelixCompositeScheduleResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null) =>
        xmlElement.GetObjectFromElement(propertyName,defaultPrefix??"ns",nsmgr?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixCompositeScheduleResponse? TryGetSelmelixCompositeScheduleResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null) =>
        xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix??"ns",nsmgr?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleResponse> GetSelmelixCompositeScheduleResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null) =>
        xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix??"ns",nsmgr?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseFromElement);

    /// <summary>
    /// Unlike the JSON TryGet array reader, this returns a non-nullable list type.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixCompositeScheduleResponse> TryGetSelmelixCompositeScheduleResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix??"ns",nsmgr?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetSelmelixCompositeScheduleResponseFromElement);
}
