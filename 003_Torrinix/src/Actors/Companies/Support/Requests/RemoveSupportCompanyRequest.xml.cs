/*
 * Extension methods that build RemoveSupportCompanyRequest values from XML elements, either singly
 * or as lists. Each method has a required form and a Try form. When no prefix is given, every
 * overload uses "ns", and when no namespace manager is given, it uses the element's default one,
 * so all read paths resolve names the same way. The overloads that take a property name hand the
 * child lookup to generic element helpers. They pass the first overload as the factory that turns
 * each matched element into a request.
 */
using System.Runtime.CompilerServices;
using System.Xml;


using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RemoveSupportCompanyRequestXmlSerializer
{
    /// <summary>
    /// Constructs the request directly from this element; every other method in the class reaches
    /// this constructor only through it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest GetRemoveSupportCompanyRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Looks up the child named propertyName and converts it with the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest GetRemoveSupportCompanyRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSupportCompanyRequestFromElement);
    
    /// <summary>
    /// Same lookup and factory as the required form, routed through the Try helper instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RemoveSupportCompanyRequest TryGetRemoveSupportCompanyRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSupportCompanyRequestFromElement);

    /// <summary>
    /// Collects the repeated children under propertyName and builds each one with the first
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList<RemoveSupportCompanyRequest> GetRemoveSupportCompanyRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSupportCompanyRequestFromElement);

    /// <summary>
    /// Try counterpart of the list read, with the same defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RemoveSupportCompanyRequest> TryGetRemoveSupportCompanyRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveSupportCompanyRequestFromElement);

}
