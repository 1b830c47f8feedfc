/*
 * Extension methods that build SupportCompanyDevicesUpdatedRequestMessage instances from JSON and
 * XML elements by calling the type's JsonElement and XmlElement constructors. The overloads
 * without a property name parse the given element itself. The overloads with a name pass the
 * matching single-element method as a delegate to the shared GetObject, TryGetObject and array
 * helpers, so every path ends in one of those two constructors.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// The Try overloads return a nullable result and the array overloads return a read-only list, each
/// built through the same single-element method.
/// </summary>
public static class SupportCompanyDevicesUpdatedRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage GetSupportCompanyDevicesUpdatedRequestMessage( this JsonElement element )
        => new SupportCompanyDevicesUpdatedRequestMessage( element );

    /// <summary>
    /// Locates propertyName inside element and lets GetObject apply the one-argument overload above
    /// to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage GetSupportCompanyDevicesUpdatedRequestMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetSupportCompanyDevicesUpdatedRequestMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage? TryGetSupportCompanyDevicesUpdatedRequestMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetSupportCompanyDevicesUpdatedRequestMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedRequestMessage> GetSupportCompanyDevicesUpdatedRequestMessageArray( this JsonElement element )
        => element.GetObjectArray( GetSupportCompanyDevicesUpdatedRequestMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedRequestMessage> GetSupportCompanyDevicesUpdatedRequestMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetSupportCompanyDevicesUpdatedRequestMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedRequestMessage>? TryGetSupportCompanyDevicesUpdatedRequestMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetSupportCompanyDevicesUpdatedRequestMessage );
}

/// <summary>
/// Mirrors the JSON class for XML, adding prefix and namespace-manager parameters that are passed
/// down to the nested lookups.
/// </summary>
public static class SupportCompanyDevicesUpdatedRequestMessageXmlSerializer
{
    /// <summary>
    /// A null defaultPrefix becomes "ns" and a null nsmgr becomes
    /// xmlElement.DefaultNamespaceManager(), so a call with only the element works. The null!
    /// defaults only silence nullable warnings.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage GetSupportCompanyDevicesUpdatedRequestMessageFromElement( this XmlElement xmlElement, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => new SupportCompanyDevicesUpdatedRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

    /// <summary>
    /// The resolved prefix and manager go to GetObjectFromElement, which passes them on to the
    /// element-only overload above through the delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage GetSupportCompanyDevicesUpdatedRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedRequestMessageFromElement );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedRequestMessage? TryGetSupportCompanyDevicesUpdatedRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedRequestMessageFromElement );

    /// <summary>
    /// The trailing ! declares the helper's list result non-null for this non-Try form; the Try
    /// variant below keeps the nullable result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedRequestMessage> GetSupportCompanyDevicesUpdatedRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedRequestMessageFromElement )!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedRequestMessage>? TryGetSupportCompanyDevicesUpdatedRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedRequestMessageFromElement );
}
