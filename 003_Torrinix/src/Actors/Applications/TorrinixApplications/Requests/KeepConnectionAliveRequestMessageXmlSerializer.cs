/*
 * Extension methods that read KeepConnectionAliveRequestMessage values from XML elements. The
 * first overload calls the type's XML constructor directly. The others pass it to the shared
 * GetObjectFromElement, TryGetObjectFromElement and array helpers as the per-item reader, so every
 * path parses the same way. Every overload uses "ns" for a missing prefix and builds a namespace
 * manager from the element when none is supplied.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

// ------------------------------------------------------------------ //
//  Typed deserialization accessors
// ------------------------------------------------------------------ //

public static class KeepConnectionAliveRequestMessageXmlSerializer
{
	/// <summary>
	/// With both optional arguments left out, this is the same as passing "ns" and
	/// xmlElement.DefaultNamespaceManager().
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveRequestMessage GetKeepConnectionAliveRequestMessageFromElement(this XmlElement xmlElement,
		string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> new(
			xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Finds the named child and parses it with the overload above, passing on the resolved prefix
	/// and namespace manager.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveRequestMessage GetKeepConnectionAliveRequestMessageFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveRequestMessageFromElement);

	/// <summary>
	/// The Try variants return nullable results and share the same defaults and per-item reader.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static KeepConnectionAliveRequestMessage? TryGetKeepConnectionAliveRequestMessageFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveRequestMessageFromElement);

	/// <summary>
	/// Reads the named property as a list and parses each item with the single-element overload.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveRequestMessage> GetKeepConnectionAliveRequestMessageArrayFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveRequestMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<KeepConnectionAliveRequestMessage>? TryGetKeepConnectionAliveRequestMessageArrayFromElement(this XmlElement xmlElement,
		string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(
			propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? xmlElement.DefaultNamespaceManager(),
			GetKeepConnectionAliveRequestMessageFromElement);
}
