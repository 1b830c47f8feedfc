namespace Torrinix.Actors.HesApplications;

using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The XML serializer for <see cref="SuspendedReason"/>.
/// </summary>
public static class SuspendedReasonXmlSerializer
{
    /// <summary>
    /// Gets <see cref="SuspendedReason"/> value from <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> value.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason GetSuspendedReasonFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<SuspendedReason>();

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> value from <see cref="XmlElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> value.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason GetSuspendedReasonFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get <see cref="SuspendedReason"/> value from <see cref="XmlElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason? TryGetSuspendedReasonFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> array value from <see cref="XmlElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> GetSuspendedReasonArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> array value from <see cref="XmlElement"/> with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> TryGetSuspendedReasonArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> value from <see cref="XmlElement"/> attribute with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> value.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason GetSuspendedReasonFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Tries to get <see cref="SuspendedReason"/> value from <see cref="XmlElement"/> attribute with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="SuspendedReason"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SuspendedReason? TryGetSuspendedReasonFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr);

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> array value from <see cref="XmlElement"/> attribute with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> GetSuspendedReasonArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr)!;

    /// <summary>
    /// Gets <see cref="SuspendedReason"/> array value from <see cref="XmlElement"/> attribute with given propertyName.
    /// </summary>
    /// <param name="element">The source to encode from.</param>
    /// <param name="propertyName">The name of the property to get value from.</param>
    /// <param name="defaultPrefix">The default prefix, ns is default.</param>
    /// <param name="nsmgr">The XMLNamespaceManager.</param>
    /// <returns>Returns <see cref="IReadOnlyList{T}"/> if succeded.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SuspendedReason> TryGetSuspendedReasonArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<SuspendedReason>(propertyName, defaultPrefix ?? "ns", nsmgr)!;
}
