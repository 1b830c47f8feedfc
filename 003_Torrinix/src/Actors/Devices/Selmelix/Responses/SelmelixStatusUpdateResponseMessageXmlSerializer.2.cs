/*
 * Reads SelmelixStatusUpdateResponseMessage instances out of XML, either from the element itself
 * or by locating a named child or list of children. The named forms hand the lookup to the generic
 * FromElement helpers. Their allocator calls back into the element overload with the resolved
 * prefix and manager, so one constructor does all the parsing.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

/// <summary>
/// Extension methods that read SelmelixStatusUpdateResponseMessage from XML. Every overload
/// replaces a null prefix with the library default and a null namespace manager with the element's
/// own, so callers can leave both out.
/// </summary>
public static class SelmelixStatusUpdateResponseMessageXmlSerializer
{
	/// <summary>
	/// A null prefix becomes "ns" and a null manager comes from DefaultNamespaceManager on the
	/// element, so the constructor always gets both.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new SelmelixStatusUpdateResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	
    /// <summary>
    /// Both default substitutions happen before the helper runs, so the allocator receives non-null
    /// values and passes them on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponseMessage GetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetSelmelixStatusUpdateResponseMessageFromElement(dp, nsmgr));

    /// <summary>
    /// Uses the Try helper for the lookup, while the allocator is the same one the plain form uses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStatusUpdateResponseMessage? TryGetSelmelixStatusUpdateResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetSelmelixStatusUpdateResponseMessageFromElement(dp, nsmgr));
        
    /// <summary>
    /// Though this is not a Try form, its return type is nullable like the Try array reader below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponseMessage>? GetSelmelixStatusUpdateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetSelmelixStatusUpdateResponseMessageFromElement(dp, nsmgr));

    /// <summary>
    /// With two positional arguments the allocator's call binds to the element overload, since a
    /// namespace manager cannot stand in for the string propertyName.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixStatusUpdateResponseMessage>? TryGetSelmelixStatusUpdateResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetSelmelixStatusUpdateResponseMessageFromElement(dp, nsmgr));
}
