/*
 * Extension readers that build BlobLocationResponseMessage from an XmlElement, either from the
 * element itself or from a named child or child array. Each overload swaps a null prefix for "ns"
 * and a null namespace manager for the element's own. The named forms pass those resolved values
 * through the allocator, so nested parsing uses the same prefix and manager as the outer call.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Responses;

public static class BlobLocationResponseMessageXmlSerializer
{
	/// <summary>
	/// Reaches the internal XML constructor with the prefix and manager already resolved, so the
	/// constructor never sees null for either.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static BlobLocationResponseMessage GetBlobLocationResponseMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new BlobLocationResponseMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
	
    /// <summary>
    /// The allocator's two positional arguments bind to the element overload above, because an
    /// XmlNamespaceManager cannot fill the string defaultPrefix slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponseMessage GetBlobLocationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetBlobLocationResponseMessageFromElement(dp, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static BlobLocationResponseMessage? TryGetBlobLocationResponseMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetBlobLocationResponseMessageFromElement(dp, nsmgr));
        
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponseMessage>? GetBlobLocationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetBlobLocationResponseMessageFromElement(dp, nsmgr));

    /// <summary>
    /// Every variant shares one allocator; only the helper that locates the children differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<BlobLocationResponseMessage>? TryGetBlobLocationResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: static (e, dp, nsmgr) => e.GetBlobLocationResponseMessageFromElement(dp, nsmgr));
}
