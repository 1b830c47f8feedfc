/*
 * Builds DigitalTwinStateResponse values from XmlElement nodes, filling in a namespace prefix and
 * an XmlNamespaceManager when the caller passes null. The first overload is the factory. The
 * lookup, Try and array methods find children through XmlElementExtensions and pass that overload
 * back in to build each child, so every path shares the same defaults.
 */
namespace Torrinix.Actors.Devices.Selmelix;

using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;
using TElement = DigitalTwinStateResponse;

public static class DigitalTwinStateResponseXmlSerializer
{
    /// <summary>
    /// Used only when defaultPrefix is null; an empty string is not null and is kept as given.
    /// </summary>
    private const string DefaultPrefix = "ns";
    /// <summary>
    /// Namespace that a manager created here binds to the "ns" prefix.
    /// </summary>
    private const string TheNamespace = "urn:ieee:std:2030.5:ns";

    /// <summary>
    /// When nsmgr is null, a manager is built from xmlElement that always maps the constant "ns",
    /// not a caller's defaultPrefix. With defaultPrefix "x" and no nsmgr, the response gets prefix
    /// "x" and a manager that only maps "ns".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDigitalTwinStateResponseFromElement( this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => new( xmlElement,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement,
                                                                             DefaultPrefix,
                                                                             TheNamespace ) );

    /// <summary>
    /// Locates the child named propertyName and builds it with the factory above, passing along the
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDigitalTwinStateResponseFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.GetObjectFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDigitalTwinStateResponseFromElement );

    /// <summary>
    /// The nullable return lets a lookup that finds nothing come back as null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement? TryGetDigitalTwinStateResponseFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.TryGetObjectFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDigitalTwinStateResponseFromElement );

    /// <summary>
    /// Builds one response per matching child, each through the single-element factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDigitalTwinStateResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.GetObjectArrayFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDigitalTwinStateResponseFromElement );

    /// <summary>
    /// Returns a non-nullable list, unlike the single-element Try method.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> TryGetDigitalTwinStateResponseArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.TryGetObjectArrayFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDigitalTwinStateResponseFromElement );
}
