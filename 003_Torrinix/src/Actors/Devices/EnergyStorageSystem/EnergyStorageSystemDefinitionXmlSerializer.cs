/*
 * Extension methods that build EnergyStorageSystemDefinition values from XmlElement nodes, singly
 * or as lists, from the node itself or a named child. Each overload replaces a missing prefix with
 * "ns" and a missing namespace manager with one made by DefaultNamespaceManager for "ns" and the
 * IEEE 2030.5 URN. It then hands the element-to-definition overload to the GetObject or
 * TryGetObject helpers as the per-node factory.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.EnergyStorageSystem;

public static class EnergyStorageSystemDefinitionXmlSerializer
{
    /// <summary>
    /// Passes the node, the resolved prefix and the manager to the definition's XML constructor. A
    /// new manager is made on each call that omits one, so a caller reading many nodes can pass a
    /// shared one.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition GetEnergyStorageSystemDefinitionFromElement( this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) => new(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ));

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition GetEnergyStorageSystemDefinitionFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemDefinitionFromElement );


    /// <summary>
    /// The fallback manager is always built for "ns", whatever defaultPrefix holds, so a caller
    /// using another prefix must also pass a manager that declares it.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystemDefinition TryGetEnergyStorageSystemDefinitionFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemDefinitionFromElement );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystemDefinition> GetEnergyStorageSystemDefinitionArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemDefinitionFromElement );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystemDefinition> TryGetEnergyStorageSystemDefinitionArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemDefinitionFromElement );

}
