using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

/// <summary>
/// /// Provides Xml serialization methods for the <see cref="SelmelixStopPhaseNotificationMessage"/> class.
/// </summary>
public static class SelmelixStopPhaseNotificationMessageXmlSerializer
{

	/// <summary>
    /// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixStopPhaseNotificationMessage GetSelmelixStopPhaseNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) 
        => new SelmelixStopPhaseNotificationMessage (xmlElement, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

	/// <summary>
	/// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix"></param>
	/// <param name="nsmgr"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseNotificationMessage GetSelmelixStopPhaseNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseNotificationMessageFromElement());
	/// <summary>
	/// Extension method for XmlElement deserialization.  Attempts to extract an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
	/// </summary>
	/// <param name="xmlElement"></param>
	/// <param name="propertyName"></param>
	/// <param name="defaultPrefix"></param>
	/// <param name="nsmgr"></param>
	/// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixStopPhaseNotificationMessage? TryGetSelmelixStopPhaseNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseNotificationMessageFromElement());
    /// <summary>
    /// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseNotificationMessage?>? GetSelmelixStopPhaseNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseNotificationMessageFromElement());

	/// <summary>
    /// Extension method for SelmelixStopPhaseNotificationMessage deserialization.  Returns an instance of <see cref="SelmelixStopPhaseNotificationMessage"/>.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns></returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixStopPhaseNotificationMessage?>? TryGetSelmelixStopPhaseNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix??"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), static (xmlElement, defaultPrefix, nsmgr) => xmlElement.GetSelmelixStopPhaseNotificationMessageFromElement());

}
