/*
 * Builds UpdateHesAppInstallationResponseMessage from XML, either from the element at hand or from
 * a named child or list of children. Every overload first replaces a null prefix with "ns" and a
 * null namespace manager with the element's DefaultNamespaceManager. The named forms pass those
 * values into the allocator, so the nested message parses with the same prefix and manager.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

public static class UpdateHesAppInstallationResponseMessageXmlSerializer
{
	/// <summary>
	/// Ends in the internal XML constructor, which reads the installation and then the shared
	/// fields.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new UpdateHesAppInstallationResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	
    /// <summary>
    /// With dp and nsmgr given positionally, the allocator's call resolves to the element overload,
    /// as a namespace manager cannot stand in for a string prefix.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesAppInstallationResponseMessage GetUpdateHesAppInstallationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetUpdateHesAppInstallationResponseMessageFromElement(dp, nsmgr));

    /// <summary>
    /// Differs from the plain form only in using the Try helper; the allocator is identical.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateHesAppInstallationResponseMessage? TryGetUpdateHesAppInstallationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetUpdateHesAppInstallationResponseMessageFromElement(dp, nsmgr));
        
    /// <summary>
    /// Its return type is nullable even though it is the plain array form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesAppInstallationResponseMessage>? GetUpdateHesAppInstallationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetUpdateHesAppInstallationResponseMessageFromElement(dp, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateHesAppInstallationResponseMessage>? TryGetUpdateHesAppInstallationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetUpdateHesAppInstallationResponseMessageFromElement(dp, nsmgr));
}
