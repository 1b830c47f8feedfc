/*
 * Builds SelmelixDataUriResponse values from XML, either from the element passed in or from a
 * child named by propertyName, singly or as a list, with strict and Try forms. Each overload first
 * fills in a missing prefix or manager. The overloads that take a property pass the first overload
 * to Torrinix.Graph helpers as the reader for each element found. The record's internal XML
 * constructor is the only place that reads "location".
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixDataUriResponse">
    <xs:annotation>
        <xs:documentation>This message routes the location of Control/Telemetry to DeviceIsland</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="location" minOccurs="1" maxOccurs="1" type="xs:string">
        </xs:element>
    </xs:sequence>
</xs:complexType>
*/

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;

using Json = System.Text.Json;
using Sjx = System.Xml;
using Sxs = System.Xml.Serialization;

/// <summary>
/// XML readers for SelmelixDataUriResponse; each overload defaults to the "ns" prefix mapped to
/// urn:ieee:std:2030.5:ns when the caller supplies neither.
/// </summary>
public static class SelmelixDataUriResponseXmlSerializer
{
    /// <summary>
    /// Parses the element passed in directly. The record constructor reads its "location" child
    /// with the prefix and manager chosen here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse GetSelmelixDataUriResponseFromElement(
        this Sjx.XmlElement xmlElement,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // A missing prefix becomes "ns" even when the caller did pass a manager, so a
        // caller-supplied manager needs an "ns" binding for lookups to resolve.
        defaultPrefix ??= "ns";
        // A manager created here is always built for "ns", whatever prefix the caller gave. A
        // different prefix is therefore only usable together with a manager that declares it.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return new SelmelixDataUriResponse(xmlElement, defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Resolves the child called propertyName through the Graph helper, then parses it with the
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse GetSelmelixDataUriResponseFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // Defaulting happens here as well, so the delegate is always called with a non-null prefix
        // and manager.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectFromElement<SelmelixDataUriResponse>(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixDataUriResponseFromElement);
    }

    /// <summary>
    /// The return is nullable, which fits an optional child. A child that is present is parsed by
    /// the same reader as in the strict form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixDataUriResponse? TryGetSelmelixDataUriResponseFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixDataUriResponseFromElement);
    }

    /// <summary>
    /// Reads a list under propertyName. Every item shares the prefix and manager settled here and
    /// is parsed by the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriResponse> GetSelmelixDataUriResponseArrayFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixDataUriResponseFromElement);
    }

    /// <summary>
    /// Nullable list form. Items are parsed exactly as in the strict list read above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixDataUriResponse>? TryGetSelmelixDataUriResponseArrayFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixDataUriResponseFromElement);
    }
}
