/*
 * Builds SelmelixControlCleanDataRequest values from XML, either from the element passed in or
 * from a child found by propertyName, singly or as a list, each in a strict and a nullable Try
 * form. Every overload first fills in a missing prefix or namespace manager. The overloads that
 * take a property hand the first overload to a Torrinix.Graph helper as a delegate, so the
 * record's internal XML constructor does all the field reading.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixControlCleanDataRequest">
    <xs:annotation>
        <xs:documentation>This message routes Selmelix Control request from DeviceIsland to Selmelix Device</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="status" minOccurs="1" maxOccurs="1" type="xs:unsignedShort">
        </xs:element>
        <xs:element name="controlValue" minOccurs="1" maxOccurs="1" type="xs:int">
        </xs:element>
        <xs:element name="reason" minOccurs="0" maxOccurs="1" type="xs:string">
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
/// XML readers for SelmelixControlCleanDataRequest; every overload falls back to the "ns" prefix bound
/// to the IEEE 2030.5 namespace, so callers that pass nothing still resolve child elements in that
/// namespace.
/// </summary>
public static class SelmelixControlCleanDataRequestXmlSerializer
{
    /// <summary>
    /// Reads the element passed in, not a child of it. The record's XML constructor receives the
    /// prefix and manager settled here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequestFromElement(
        this Sjx.XmlElement xmlElement,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and the manager default separately. A caller that passes its own manager but
        // no prefix still gets "ns", so that manager must bind "ns" for child lookups to match.
        defaultPrefix ??= "ns";
        // A manager built here is always made from "ns", even when the caller passed a different
        // prefix. A custom prefix therefore only works when the caller also passes a manager that
        // declares it.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return new SelmelixControlCleanDataRequest(xmlElement, defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Resolves the child named propertyName through the Graph helper and parses it with the
    /// overload above, using the same prefix and manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest GetSelmelixControlCleanDataRequestFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // Same defaulting as the first overload. Resolving it here means the delegate later
        // receives a non-null prefix and manager, not the caller's nulls.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectFromElement<SelmelixControlCleanDataRequest>(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixControlCleanDataRequestFromElement);
    }

    /// <summary>
    /// The return type is nullable, which suits optional children. A child that is found is parsed
    /// by the same single-element reader, so its result matches the strict form's.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixControlCleanDataRequest? TryGetSelmelixControlCleanDataRequestFromElement(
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
            GetSelmelixControlCleanDataRequestFromElement);
    }

    /// <summary>
    /// Reads a list under propertyName. Each item goes through the single-element reader with the
    /// one prefix and manager settled here, so items are not built with managers of their own.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest> GetSelmelixControlCleanDataRequestArrayFromElement(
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
            GetSelmelixControlCleanDataRequestFromElement);
    }

    /// <summary>
    /// Nullable list form of the overload above. Its items are read exactly as in the strict list
    /// read.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixControlCleanDataRequest>? TryGetSelmelixControlCleanDataRequestArrayFromElement(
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
            GetSelmelixControlCleanDataRequestFromElement);
    }
}
