/*
 * Extension methods that build ResetSupportCompanyRequest values from XML elements, singly or as
 * lists, each in a required and a Try form. A missing prefix becomes "ns" and a missing namespace
 * manager becomes the element's default one, so all paths resolve the "reason" child the same way.
 * The overloads that take a property name delegate the child lookup to generic element helpers.
 * Each passes the first overload as the factory that calls the request's XML constructor.
 */
using System.Runtime.CompilerServices;
using System.Xml;


using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class ResetSupportCompanyRequestXmlSerializer
{
    /// <summary>
    /// Calls the request's XML constructor directly on this element, after filling in the prefix
    /// and manager defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest GetResetSupportCompanyRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Looks up the child named propertyName and converts it with the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest GetResetSupportCompanyRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetSupportCompanyRequestFromElement);
    
    /// <summary>
    /// Same lookup and factory as the required form, but through the Try helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetSupportCompanyRequest TryGetResetSupportCompanyRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetSupportCompanyRequestFromElement);

    /// <summary>
    /// Reads every repeated child under propertyName, building each one with the first overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static  IReadOnlyList<ResetSupportCompanyRequest> GetResetSupportCompanyRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetSupportCompanyRequestFromElement);

    /// <summary>
    /// Try counterpart of the list read, with identical defaults and factory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetSupportCompanyRequest> TryGetResetSupportCompanyRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetResetSupportCompanyRequestFromElement);

}
