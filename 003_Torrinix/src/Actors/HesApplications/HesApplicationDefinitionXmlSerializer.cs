/*
 * Extension methods that read HesApplicationDefinition values from XML: from the given element
 * itself, or from children found by propertyName as one object, a nullable object or a read-only
 * list. Each method replaces a null prefix with "ns" and a null namespace manager with one built
 * from the element for the IEEE 2030.5 namespace. It then hands off to the
 * HesApplicationDefinition constructor or to the shared object helpers. Those helpers get
 * GetHesApplicationDefinitionFromElement as their factory, so each element they find is read the
 * same way as a direct call.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="HesApplicationDefinition"/> from an <see cref="System.Xml.XmlElement"/>.
/// </summary>
public static class HesApplicationDefinitionXmlSerializer
{
    /// <summary>
    /// Gets the <see cref="HesApplicationDefinition"/> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition GetHesApplicationDefinitionFromElement(this System.Xml.XmlElement xmlElement, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Reads the definition from xmlElement itself through the internal XML constructor. When
        // nsmgr is null, the fallback manager is built for the prefix "ns" whatever defaultPrefix
        // holds. A custom prefix therefore needs a manager passed in that declares it.
        return new Torrinix.Actors.HesApplications.HesApplicationDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    
    /// <summary>
    /// Gets the <see cref="HesApplicationDefinition"/> from the specified <paramref name="xmlElement"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition GetHesApplicationDefinitionFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Resolves the defaults before calling GetObjectFromElement, so the helper never sees a
        // null prefix. The method group passed last is the factory for the child named
        // propertyName; the compiler binds the overload that matches the helper's delegate type.
        return xmlElement.GetObjectFromElement<Torrinix.Actors.HesApplications.HesApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationDefinitionFromElement);
    }

    /// <summary>
    /// Attempts to get the <see cref="HesApplicationDefinition"/> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationDefinition? TryGetHesApplicationDefinitionFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Takes the same arguments and defaults as the single lookup, but the return type is
        // nullable. TryGetObjectFromElement decides when null comes back instead of a definition.
        return xmlElement.TryGetObjectFromElement<Torrinix.Actors.HesApplications.HesApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationDefinitionFromElement);
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationDefinition&gt;</see> from the specified <paramref name="xmlElement"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationDefinition> GetHesApplicationDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Reads a list under propertyName. Each item is built by the same factory with the same
        // resolved prefix and manager, so all items share one namespace context.
        return xmlElement.GetObjectArrayFromElement<Torrinix.Actors.HesApplications.HesApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationDefinitionFromElement);
    }
    
    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationDefinition&gt;</see> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationDefinition>? TryGetHesApplicationDefinitionArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // List form with a nullable result, leaving it to TryGetObjectArrayFromElement whether a
        // list or null is returned. It uses the same "ns" and IEEE 2030.5 fallbacks as the other
        // methods.
        return xmlElement.TryGetObjectArrayFromElement<Torrinix.Actors.HesApplications.HesApplicationDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationDefinitionFromElement);
    }
}
