using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Serializer for <see cref="ApplicationExecutionStatus"/>.
/// </summary>
public static class ApplicationExecutionStatusXmlSerializer
{
    /// <summary>
    /// Reads a <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <returns>Returns a <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus GetApplicationExecutionStatusFromElement(this XmlElement element) => element.GetStringEnumFromElement<ApplicationExecutionStatus>();
    /// <summary>
    /// Reads a <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus GetApplicationExecutionStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromElement<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus? TryGetApplicationExecutionStatusFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromElement<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus> GetApplicationExecutionStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromElement<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the property to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus>? TryGetApplicationExecutionStatusArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromElement<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus GetApplicationExecutionStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumFromAttribute<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static ApplicationExecutionStatus? TryGetApplicationExecutionStatusFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumFromAttribute<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus> GetApplicationExecutionStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetStringEnumArrayFromAttribute<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets a collection of <see cref="ApplicationExecutionStatus"/> from a <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The element to deserialize.</param>
    /// <param name="propertyName">Name of the attribute to fetch.</param>
    /// <param name="defaultPrefix">The default prefix to apply.</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to check.</param>
    /// <returns>Returns a collection of deserialized <see cref="ApplicationExecutionStatus"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<ApplicationExecutionStatus>? TryGetApplicationExecutionStatusArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.TryGetStringEnumArrayFromAttribute<ApplicationExecutionStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
}
