using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// /// Provides Xml serialization methods for the <see cref="SelmelixStopPhaseRequestMessage"/> class.
/// </summary>
public static class SelmelixStopPhaseRequestMessageXmlSerializer
{

	/// <summary>
    /// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopPhaseRequestMessage GetSelmelixStopPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
        => new SelmelixStopPhaseRequestMessage (xmlElement, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix"></param>
	/// <param name="nsmgr"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequestMessage GetSelmelixStopPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseRequestMessageFromElement());
	/// <summary>
	/// Extension method for XmlElement deserialization.  Attempts to extract an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix"></param>
	/// <param name="nsmgr"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseRequestMessage? TryGetSelmelixStopPhaseRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseRequestMessageFromElement());
    /// <summary>
    /// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequestMessage?>? GetSelmelixStopPhaseRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseRequestMessageFromElement());

	/// <summary>
    /// Extension method for SelmelixStopPhaseRequestMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseRequestMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseRequestMessage?>? TryGetSelmelixStopPhaseRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseRequestMessageFromElement());

}
