using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.HesApplications.Configurations;

/// <summary>
/// Provides methods to get <see cref="EnrollmentState">EnrollmentState(s)</see> from an <see cref="XmlElement"/>.
/// </summary>
public static class EnrollmentStateXmlSerializer
{
    /// <summary>
    /// Gets a <see cref="EnrollmentState"/> from the provided <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> to read from.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState GetEnrollmentStateFromElement(this XmlElement element)
    {
        // This overload takes no prefix or namespace manager and reads the element's own text. It
        // is the only overload in this class without nsmgr.
        return element.GetStringEnumFromElement<EnrollmentState>();
    }

    /// <summary>
    /// Gets a <see cref="EnrollmentState"/> from the provided element's property element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState GetEnrollmentStateFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Unlike the configuration-definition serializers, nsmgr here is required and has no
        // default. Only the prefix falls back to "ns".
        return element.GetStringEnumFromElement<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a <see cref="EnrollmentState"/> from the provided element's property element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the property element.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState? TryGetEnrollmentStateFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // A missing child element yields null rather than the enum's zero member.
        return element.TryGetStringEnumFromElement<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="EnrollmentState" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> GetEnrollmentStateArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The child elements are located with the given prefix and manager. Each one's text is
        // parsed as an EnrollmentState.
        return element.GetStringEnumArrayFromElement<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="EnrollmentState" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> TryGetEnrollmentStateArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The declared return type is non-nullable, so this Try form is not declared to return
        // null when the element is absent.
        return element.TryGetStringEnumArrayFromElement<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a <see cref="EnrollmentState"/> from the provided element's attribute.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the attribute.</param>
    /// <param name="propertyName">The name of the attribute.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState GetEnrollmentStateFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // This reads the value from an attribute instead of a child element. The prefix and nsmgr
        // still take part in resolving the attribute name.
        return element.GetStringEnumFromAttribute<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Tries to get a <see cref="EnrollmentState"/> from the provided element's attribute.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the attribute.</param>
    /// <param name="propertyName">The name of the attribute.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The <see cref="EnrollmentState"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static EnrollmentState? TryGetEnrollmentStateFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // A missing attribute yields null instead of a default enum value.
        return element.TryGetStringEnumFromAttribute<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="EnrollmentState" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> GetEnrollmentStateArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The list is read from the named attribute rather than from repeated child elements. How
        // one attribute value is split into items is left to GetStringEnumArrayFromAttribute.
        return element.GetStringEnumArrayFromAttribute<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets a read-only list of <see cref="EnrollmentState"/> from the element.
    /// </summary>
    /// <param name="element">The <see cref="XmlElement"/> containing the array.</param>
    /// <param name="propertyName">The name of the element.</param>
    /// <param name="defaultPrefix">The default prefix to use. Defaults to "ns".</param>
    /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
    /// <returns>The read-only list of <see cref="EnrollmentState"/>.</returns>
    /// <remarks>
    /// Note that the array has to contain only objects of type <see cref="EnrollmentState" /> for this method to be used.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<EnrollmentState> TryGetEnrollmentStateArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The declared return type is non-nullable, so absence is not declared to surface as null
        // here.
        return element.TryGetStringEnumArrayFromAttribute<EnrollmentState>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
