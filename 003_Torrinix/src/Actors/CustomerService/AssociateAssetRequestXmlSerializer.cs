/*
 * Extension methods that build AssociateAssetRequest values from an XmlElement, either from the
 * element itself or from named child elements, singly or as lists. Before doing anything, each
 * overload fills in two defaults: the prefix "ns" when none is given, and the element's
 * DefaultNamespaceManager when no manager is given. The property and list forms pass the
 * single-element method to the shared XmlElementExtensions helpers as a delegate for building each
 * object.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using static System.Xml.Serialization.XmlElementExtensions;

namespace Torrinix.Actors.CustomerService;
public static class AssociateAssetRequestXmlSerializer
{
    /// <summary>
    /// This is the base conversion that every other overload delegates to. Because of the ??
    /// fallbacks, the record's XML constructor always gets a non-null prefix and namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest GetAssociateAssetRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new AssociateAssetRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest GetAssociateAssetRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateAssetRequestFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociateAssetRequest? TryGetAssociateAssetRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateAssetRequestFromElement);

    /// <summary>
    /// Unlike the JSON list, the list entries are typed as nullable here. The trailing ! only
    /// silences the nullable warning on the list itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetRequest?> GetAssociateAssetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateAssetRequestFromElement)!;
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociateAssetRequest?>? TryGetAssociateAssetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociateAssetRequestFromElement);
}
