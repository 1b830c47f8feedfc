/*
 * Builds TorrinixGroup instances from XmlElement values, either from the element itself or from a
 * child named propertyName, singly or as lists. Each method resolves names with the caller's
 * XmlNamespaceManager, or with the one DefaultNamespaceManager returns for that element when none
 * is given. The first overload calls the internal XML constructor. The others pass it as the
 * element reader to the shared GetObjectFromElement, TryGetObjectFromElement and array helpers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using IReadOnlyList = System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Groups.TorrinixGroup>;


namespace Torrinix.Principals.Groups;

/// <summary>
/// These are extension readers that build TorrinixGroup from XmlElement values. By default, element
/// names are looked up under the prefix "ns".
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
public static  class TorrinixGroupXmlSerializer
{
    /// <summary>
    /// An explicit nsmgr takes precedence, and the element's default manager is fetched only when
    /// nsmgr is null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup GetTorrinixGroupFromElement( this XmlElement xmlElement, string defaultPrefix = "ns",XmlNamespaceManager nsmgr=null ) => new TorrinixGroup(xmlElement, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// The resolved prefix and manager are passed on, so the child and its fields are read with the
    /// same prefix bindings.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup GetTorrinixGroupFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager nsmgr=null ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetTorrinixGroupFromElement);
    /// <summary>
    /// Same lookup as the method above, with a nullable result.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static TorrinixGroup? TryGetTorrinixGroupFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns" , XmlNamespaceManager nsmgr=null ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetTorrinixGroupFromElement);

    /// <summary>
    /// The cast turns the helper's result into the list alias for TorrinixGroup that is declared at
    /// the top of this file.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList GetTorrinixGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager nsmgr=null  ) 
        => (IReadOnlyList)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetTorrinixGroupFromElement);
    /// <summary>
    /// Same as the array reader above, but nullable, with a matching nullable cast to the alias.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList? TryGetTorrinixGroupArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns" , XmlNamespaceManager nsmgr=null ) 
        => (IReadOnlyList?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetTorrinixGroupFromElement);
}
