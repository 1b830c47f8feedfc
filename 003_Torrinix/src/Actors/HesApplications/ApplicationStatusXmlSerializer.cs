using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="ApplicationStatus"/> from an <see cref="System.Xml.XmlElement"/>.
/// </summary>
public static class ApplicationStatusXmlSerializer
{

    /// <summary>
    /// Gets the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus GetApplicationStatusFromElement(this System.Xml.XmlElement element) {
        // No prefix or namespace manager is used here. The element's own content is read as the
        // status.
        return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<Torrinix.Actors.HesApplications.ApplicationStatus>(element);
    }
    
    /// <summary>
    /// Gets the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus GetApplicationStatusFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Unlike the object readers, no 2030.5 namespace manager is built; nsmgr is passed on as
        // given. A null defaultPrefix, possible at runtime despite the signature, still falls back
        // to "ns".
        return System.Xml.Serialization.XmlElementExtensions.GetStringEnumFromElement<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Attempts to get the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus? TryGetApplicationStatusFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Same prefix fallback as above. The nullable result keeps an unread value apart from any
        // enum member.
        return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumFromElement<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus> GetApplicationStatusArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Each item is read as a status from child elements named propertyName, using the given
        // prefix and manager.
        return System.Xml.Serialization.XmlElementExtensions.GetStringEnumArrayFromElement<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus>? TryGetApplicationStatusArrayFromElement(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Nullable list. Callers must check for null before iterating.
        return System.Xml.Serialization.XmlElementExtensions.TryGetStringEnumArrayFromElement<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }
    
    /// <summary>
    /// Gets the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus GetApplicationStatusFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Attribute variant: the status comes from an attribute named propertyName, not a child
        // element. Pick this or the element variant to match how the value is written.
        return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumFromAttribute<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Attempts to get the <see cref="ApplicationStatus"/> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.ApplicationStatus? TryGetApplicationStatusFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Attribute variant with a nullable result. It uses the same "ns" fallback for a null
        // prefix.
        return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumFromAttribute<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus> GetApplicationStatusArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // The status list comes from the attribute named propertyName, read with the given prefix
        // and manager.
        return System.Xml.Serialization.XmlAttributeExtensions.GetStringEnumArrayFromAttribute<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;ApplicationStatus&gt;</see> from the specified <paramref name="element"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.ApplicationStatus>? TryGetApplicationStatusArrayFromAttribute(this System.Xml.XmlElement element, System.String propertyName, System.String defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) {
        // Nullable list from an attribute. A null result must be handled separately from an empty
        // list.
        return System.Xml.Serialization.XmlAttributeExtensions.TryGetStringEnumArrayFromAttribute<Torrinix.Actors.HesApplications.ApplicationStatus>(element, propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
