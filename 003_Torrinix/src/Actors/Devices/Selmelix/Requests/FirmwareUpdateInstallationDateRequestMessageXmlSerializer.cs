using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

/// <summary>
/// Defines a set of extension methods to the <code>System.Xml.XmlElement</code> type
/// to aid in serializing data of type <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>
/// to an <code>application/xml</code> format. This serializer takes a default prefix namespace to apply
/// to an elements which do not have a prefix and a cref="XmlNamespaceManager" instance.
/// </summary>
public static class FirmwareUpdateInstallationDateRequestMessageXmlSerializer 
{
    /// <summary>
    /// Gets a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>
    /// as a child <code>System.Xml.XmlElement</code> of the current instance.
    /// </summary>
    /// <param name="xmlElement">The <code>System.Xml.XmlElement</code> to be used when creating the
    /// <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> instance.</param>
    /// <param name="defaultPrefix">The default prefix namespace to apply to an element which does not have a prefix.
    ///     The default is the value "ns" when the argument is null.
    /// </param>
    /// <param name="nsmgr">A well formed <c>XmlNamespaceManager</c> XML document or null to use the current instance
    /// to convert to a <c>XmlNamespaceManager</c>.
    /// </param>
    /// <returns>
    /// A cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> node which is a child element of the current instance.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareUpdateInstallationDateRequestMessage GetFirmwareUpdateInstallationDateRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        new FirmwareUpdateInstallationDateRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Gets a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>
    /// as a child element of the current instance.
    /// </summary>
    /// <param name="xmlElement">The direct parent <code>System.Xml.XmlElement</code> of the
    /// <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> instance.</param>
    /// <param name="propertyName">The unqualified name of the child element</param>
    /// <param name="defaultPrefix">The default prefix namespace to apply to an element which does not have a prefix.
    ///     The default is the value "ns" when the argument is null.
    /// </param>
    /// <param name="nsmgr">A well formed <c>XmlNamespaceManager</c> XML document or null to use the current instance
    /// to convert to a <c>XmlNamespaceManager</c>.
    /// </param>
    /// <returns>
    /// A cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> node.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareUpdateInstallationDateRequestMessage GetFirmwareUpdateInstallationDateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestMessageFromElement);

    /// <summary>
    /// Gets a <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>
    /// as a child element of the current instance.
    /// </summary>
    /// <param name="xmlElement">The direct parent <code>System.Xml.XmlElement</code> of the
    /// <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> instance.</param>
    /// <param name="propertyName">The unqualified name of the child element</param>
    /// <param name="defaultPrefix">The default prefix namespace to apply to an element which does not have a prefix.
    ///     The default is the value "ns" when the argument is null.
    /// </param>
    /// <param name="nsmgr">A well formed <c>XmlNamespaceManager</c> XML document or null to use the current instance to convert to
    /// a <c>XmlNamespaceManager</c>.</param>
    /// <returns>
    /// A cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> instance or <code>null</code>
    /// if there is no node found for value of the <paramref name="propertyName"/> argument.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareUpdateInstallationDateRequestMessage? TryGetFirmwareUpdateInstallationDateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestMessageFromElement);
    /// <summary>
    /// Gets an enumerable list of
    /// cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for the
    /// given <paramref name="propertyName"/> parameter.
    /// </summary>
    /// <param name="xmlElement">The direct parent <code>System.Xml.XmlElement</code> of the
    /// <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> list.</param>
    /// <param name="propertyName">The unqualified name of the child element that has a type <code>System.Xml.XmlElement</code>
    /// instance.</param>
    /// <param name="defaultPrefix">The default prefix namespace to apply to an element which does not have a prefix.
    ///     The default is the value "ns" when the argument is null.
    /// </param>
    /// <param name="nsmgr">A well formed <c>XmlNamespaceManager</c> XML document or null to use the current instance to convert to
    /// a <c>XmlNamespaceManager</c>.</param>
    /// <returns>Am array or list of cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage> GetFirmwareUpdateInstallationDateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        (IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>)XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestMessageFromElement);

    /// <summary>
    /// Gets an enumerable list of
    /// cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> for the
    /// given <paramref name="propertyName"/> parameter.
    /// </summary>
    /// <param name="xmlElement">The direct parent <code>System.Xml.XmlElement</code> of the
    /// <see cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see> list.</param>
    /// <param name="propertyName">The unqualified name of the child element that has a type <code>System.Xml.XmlElement</code>
    /// instance.</param>
    /// <param name="defaultPrefix">The default prefix namespace to apply to an element which does not have a prefix.
    ///     The default is the value "ns" when the argument is null.
    /// </param>
    /// <param name="nsmgr">A well formed <c>XmlNamespaceManager</c> XML document or null to use the current instance to convert to
    /// a <c>XmlNamespaceManager</c>.</param>
    /// <returns>Am array or list of cref="FirmwareUpdateInstallationDateRequestMessage">FirmwareUpdateInstallationDateRequestMessage</see>.
    /// </returns>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>? TryGetFirmwareUpdateInstallationDateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) =>
        (IReadOnlyList<FirmwareUpdateInstallationDateRequestMessage>?)XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetFirmwareUpdateInstallationDateRequestMessageFromElement);
}
