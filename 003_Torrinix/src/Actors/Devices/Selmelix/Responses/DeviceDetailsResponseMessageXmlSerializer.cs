/*
 * Builds DeviceDetailsResponseMessage values from XmlElement nodes, defaulting the prefix to "ns"
 * and creating an XmlNamespaceManager when none is given. The first overload calls the message's
 * internal XML constructor. The lookup, Try and array methods locate children through
 * XmlElementExtensions and reuse that overload as the per-element factory, so all paths share the
 * same defaults.
 */
namespace Torrinix.Actors.Devices.Selmelix.Responses;

using Torrinix.Graph;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;
using TElement = DeviceDetailsResponseMessage;

public static class DeviceDetailsResponseMessageXmlSerializer
{
    /// <summary>
    /// Applied only when defaultPrefix is null; an empty string passes through unchanged.
    /// </summary>
    private const string DefaultPrefix = "ns";
    /// <summary>
    /// Same namespace that the message's XmlType attribute and ToXmlAsync use.
    /// </summary>
    private const string TheNamespace = "urn:ieee:std:2030.5:ns";

    /// <summary>
    /// A manager built here from xmlElement always maps the constant "ns", not a supplied
    /// defaultPrefix. With defaultPrefix "x" and a null nsmgr, the message gets "x" plus a manager
    /// that maps only "ns".
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDeviceDetailsResponseMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => new( xmlElement,
                defaultPrefix ?? DefaultPrefix,
                nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement,
                                                                             DefaultPrefix,
                                                                             TheNamespace ) );

    /// <summary>
    /// Locates the child named propertyName and builds it with the factory above, passing the
    /// resolved prefix and manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement GetDeviceDetailsResponseMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.GetObjectFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDeviceDetailsResponseMessageFromElement );

    /// <summary>
    /// The nullable return lets a lookup that finds nothing yield null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static TElement? TryGetDeviceDetailsResponseMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.TryGetObjectFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDeviceDetailsResponseMessageFromElement );

    /// <summary>
    /// Builds one message per matching child, each with the single-element factory.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> GetDeviceDetailsResponseMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.GetObjectArrayFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDeviceDetailsResponseMessageFromElement );

    /// <summary>
    /// Returns a non-nullable list, unlike the single-element Try method.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<TElement> TryGetDeviceDetailsResponseMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default )
        => xmlElement.TryGetObjectArrayFromElement<TElement>( propertyName, defaultPrefix ?? DefaultPrefix, nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager( xmlElement, DefaultPrefix, TheNamespace ), GetDeviceDetailsResponseMessageFromElement );
}
