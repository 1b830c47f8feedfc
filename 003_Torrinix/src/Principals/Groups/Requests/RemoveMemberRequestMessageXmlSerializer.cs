/*
 * Extension methods build RemoveMemberRequestMessage instances from XmlElement values, either from
 * the element itself or from a child named propertyName, singly or as lists. Each method looks
 * names up under defaultPrefix, which is "ns" unless the caller gives another. It uses the
 * caller's XmlNamespaceManager, or the one DefaultNamespaceManager returns for that element when
 * none is passed. The first overload calls the internal XML constructor, and the others pass it as
 * the element reader to the shared GetObjectFromElement, TryGetObjectFromElement and array
 * helpers.
 */
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using IReadOnlyList = System.Collections.Generic.IReadOnlyList<Torrinix.Principals.Groups.Requests.RemoveMemberRequestMessage>;


namespace Torrinix.Principals.Groups.Requests;

[SuppressMessage("ReSharper", "InconsistentNaming")]
public static  class RemoveMemberRequestMessageXmlSerializer
{
    /// <summary>
    /// An explicit nsmgr takes precedence, and the element's default manager is fetched only when
    /// nsmgr is null.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage GetRemoveMemberRequestMessageFromElement( this XmlElement xmlElement, string defaultPrefix = "ns",XmlNamespaceManager nsmgr=null ) => new RemoveMemberRequestMessage(xmlElement, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager());
    /// <summary>
    /// The resolved prefix and manager are passed on, so the child and its fields are read with the
    /// same bindings.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage GetRemoveMemberRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager nsmgr=null ) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetRemoveMemberRequestMessageFromElement);
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static RemoveMemberRequestMessage? TryGetRemoveMemberRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns" , XmlNamespaceManager nsmgr=null ) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetRemoveMemberRequestMessageFromElement);

    /// <summary>
    /// The cast turns the helper's return value into the list alias declared at the top of the
    /// file.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList GetRemoveMemberRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns", XmlNamespaceManager nsmgr=null  ) 
        => (IReadOnlyList)xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetRemoveMemberRequestMessageFromElement);
    /// <summary>
    /// Same as the array reader above, but with a nullable result and a matching nullable cast.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList? TryGetRemoveMemberRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = "ns" , XmlNamespaceManager nsmgr=null ) 
        => (IReadOnlyList?)xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr!=null ? nsmgr : xmlElement.DefaultNamespaceManager(), GetRemoveMemberRequestMessageFromElement);
}
