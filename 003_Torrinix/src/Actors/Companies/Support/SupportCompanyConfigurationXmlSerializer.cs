/*
 * Extension methods that build SupportCompanyConfiguration records from XML elements, singly or as
 * lists. Every overload resolves a missing prefix to "ns" and a missing namespace manager to one
 * from DefaultNamespaceManager for "ns" and the 2030.5 namespace urn, then either calls the XML
 * constructor directly or hands the single-element overload to the shared GetObjectFromElement,
 * TryGetObjectFromElement or array helpers as the per-element factory.
 */
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// Provides methods to serialize SupportCompany configurations into XML format.
/// </summary>
public static class SupportCompanyConfigurationXmlSerializer
{
    #region Construction

    /// <summary>
    /// The default manager is built for the prefix "ns" only, so a caller who passes a different
    /// defaultPrefix should also pass a manager that maps that prefix; the constructor reads every
    /// field with the resolved prefix and manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration GetSupportCompanyConfigurationFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        new SupportCompanyConfiguration( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );

    /// <summary>
    /// Both defaults are resolved here, before the helper runs, using the same "ns" prefix and urn
    /// as the single-element overload, so the child lookup and the factory's field reads share one
    /// namespace setup.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration GetSupportCompanyConfigurationFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectFromElement( propertyName,
                                         defaultPrefix ?? "ns",
                                         nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                         GetSupportCompanyConfigurationFromElement );

    /// <summary>
    /// The return type is nullable, unlike the GetSupportCompanyConfigurationFromElement overload
    /// for the same propertyName, and the defaults are resolved the same way as in that overload.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static SupportCompanyConfiguration? TryGetSupportCompanyConfigurationFromElement( this XmlElement xmlElement,
                                                                                              string          propertyName,
                                                                                              string?         defaultPrefix = null,
                                                                                              XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectFromElement( propertyName,
                                            defaultPrefix ?? "ns",
                                            nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                            GetSupportCompanyConfigurationFromElement );

    /// <summary>
    /// Each item under propertyName is built by the single-element overload as the per-element
    /// factory, with the resolved prefix and manager.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SupportCompanyConfiguration> GetSupportCompanyConfigurationArrayFromElement( this XmlElement xmlElement,
                                                                                                              string          propertyName,
                                                                                                              string?         defaultPrefix = null,
                                                                                                              XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.GetObjectArrayFromElement( propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                              GetSupportCompanyConfigurationFromElement );

    /// <summary>
    /// The list result is nullable here, unlike the GetSupportCompanyConfigurationArrayFromElement
    /// overload for the same propertyName.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<SupportCompanyConfiguration>? TryGetSupportCompanyConfigurationArrayFromElement( this XmlElement xmlElement,
                                                                                                                 string          propertyName,
                                                                                                                 string?         defaultPrefix = null,
                                                                                                                 XmlNamespaceManager? nsmgr = null ) =>
        xmlElement.TryGetObjectArrayFromElement( propertyName,
                                                 defaultPrefix ?? "ns",
                                                 nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ),
                                                 GetSupportCompanyConfigurationFromElement );

    #endregion
}
