/*
 * Extension methods that turn XML into HesApplicationEchoRequest records: from the element itself,
 * or from children named by propertyName as one record, a nullable record or a read-only list.
 * Every method fills in a missing prefix with "ns" and a missing namespace manager with one made
 * from the element for the IEEE 2030.5 namespace. The resolved pair then goes either straight to
 * the record's internal XML constructor or to the generic object helpers. Those helpers use
 * GetHesApplicationEchoRequestFromElement as the factory for each element they locate.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Provides extension methods to read <see cref="HesApplicationEchoRequest"/> from an <see cref="System.Xml.XmlElement"/>.
/// </summary>
public static class HesApplicationEchoRequestXmlSerializer
{
    /// <summary>
    /// Gets the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest GetHesApplicationEchoRequestFromElement(this System.Xml.XmlElement xmlElement, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // The constructor first hands the element, prefix and manager to the base request
        // constructor. It then reads the echo text from the "data" child with that same prefix and
        // manager. The fallback manager is built for "ns" even if a different defaultPrefix is
        // given, so a custom prefix only works with a caller-supplied manager that declares it.
        return new Torrinix.Actors.HesApplications.HesApplicationEchoRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    
    /// <summary>
    /// Gets the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="xmlElement"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest GetHesApplicationEchoRequestFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Finds the child named propertyName and builds it through the method group passed last.
        // The compiler picks the overload whose signature fits the helper's delegate. The defaults
        // are settled here, so the prefix handed on is never null.
        return xmlElement.GetObjectFromElement<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationEchoRequestFromElement);
    }

    /// <summary>
    /// Attempts to get the <see cref="HesApplicationEchoRequest"/> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.HesApplications.HesApplicationEchoRequest? TryGetHesApplicationEchoRequestFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Same inputs and fallbacks as the single lookup, with a nullable return type.
        // TryGetObjectFromElement chooses when to return null instead of a request.
        return xmlElement.TryGetObjectFromElement<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationEchoRequestFromElement);
    }
    
    /// <summary>
    /// Gets the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationEchoRequest&gt;</see> from the specified <paramref name="xmlElement"/> and <paramref name="propertyName"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationEchoRequest> GetHesApplicationEchoRequestArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Collects every request under propertyName into a read-only list. Each item goes through
        // one factory and one resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationEchoRequestFromElement);
    }
    
    /// <summary>
    /// Attempts to get the <see cref="IReadOnlyList{T}">IReadOnlyList&lt;HesApplicationEchoRequest&gt;</see> from the specified <paramref name="xmlElement"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>? TryGetHesApplicationEchoRequestArrayFromElement(this System.Xml.XmlElement xmlElement, System.String propertyName, System.String? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null) {
        // Nullable list form, where TryGetObjectArrayFromElement decides between a list and null.
        // The prefix and manager fallbacks match the other methods in this class.
        return xmlElement.TryGetObjectArrayFromElement<Torrinix.Actors.HesApplications.HesApplicationEchoRequest>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetHesApplicationEchoRequestFromElement);
    }
}
