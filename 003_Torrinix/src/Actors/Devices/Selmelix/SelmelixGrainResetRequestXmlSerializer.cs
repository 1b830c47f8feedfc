/*
 * Builds SelmelixGrainResetRequest values from XML, from the element passed in or from a child
 * named by propertyName, singly or as a list, each with a strict and a Try form. Every overload
 * first fills in a missing prefix or manager. The property overloads give the first overload to
 * Torrinix.Graph helpers as the per-element reader. As a result, "id" is read only in the record's
 * internal XML constructor.
 */
namespace Torrinix.Actors.Devices.Selmelix;

/*
<xs:complexType name="SelmelixGrainResetRequest">
    <xs:annotation>
        <xs:documentation>This message routes request from the DeviceIsland to the Selmelix Device</xs:documentation>
    </xs:annotation>
    <xs:sequence>
        <xs:element name="id" minOccurs="1" maxOccurs="1" type="s:hexBinary16">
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
/// XML readers for SelmelixGrainResetRequest; with no prefix or manager given, "ns" is bound to the
/// IEEE 2030.5 namespace.
/// </summary>
public static class SelmelixGrainResetRequestXmlSerializer
{
    /// <summary>
    /// Parses the element passed in directly. The record constructor reads its "id" child using the
    /// prefix and manager chosen here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest GetSelmelixGrainResetRequestFromElement(
        this Sjx.XmlElement xmlElement,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // The prefix defaults to "ns" even when the caller supplied a manager, so that manager
        // must bind "ns" for the "id" lookup to succeed.
        defaultPrefix ??= "ns";
        // A manager made here is always built for "ns", regardless of the caller's prefix. A
        // custom prefix therefore needs a caller-supplied manager that declares it.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return new SelmelixGrainResetRequest(xmlElement, defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Resolves the child named propertyName through the Graph helper and parses it with the
    /// overload above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest GetSelmelixGrainResetRequestFromElement(
        this Sjx.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        Sjx.XmlNamespaceManager? nsmgr = null)
    {
        // Defaulting happens here too, so the delegate always receives a non-null prefix and
        // manager.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectFromElement<SelmelixGrainResetRequest>(
            propertyName,
            defaultPrefix,
            nsmgr,
            GetSelmelixGrainResetRequestFromElement);
    }

    /// <summary>
    /// The nullable return suits an optional child. A child that is present is parsed by the same
    /// reader as in the strict form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequest? TryGetSelmelixGrainResetRequestFromElement(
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
            GetSelmelixGrainResetRequestFromElement);
    }

    /// <summary>
    /// Reads a list under propertyName. All items share the prefix and manager settled here and go
    /// through the single-element reader.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequest> GetSelmelixGrainResetRequestArrayFromElement(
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
            GetSelmelixGrainResetRequestFromElement);
    }

    /// <summary>
    /// Nullable list form. Items are parsed exactly as in the strict list read above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequest>? TryGetSelmelixGrainResetRequestArrayFromElement(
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
            GetSelmelixGrainResetRequestFromElement);
    }
}
