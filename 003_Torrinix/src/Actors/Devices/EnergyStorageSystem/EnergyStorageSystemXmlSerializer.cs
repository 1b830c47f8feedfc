/*
 * Extension methods that read EnergyStorageSystem records from XmlElement nodes, singly or as
 * lists, from the node itself or from a named child element. Each overload resolves a missing
 * prefix to "ns" and a missing namespace manager to one built for "ns" and the IEEE 2030.5 URN.
 * That URN is the same namespace ToXmlAsync writes the record's element in.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.EnergyStorageSystem;

public static class EnergyStorageSystemXmlSerializer
{
    /// <summary>
    /// This is the entry point for code outside the assembly, since the record's XML constructor is
    /// internal. A new manager is created on each call when none is passed.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem GetEnergyStorageSystemFromElement( this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null ) => new(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ));

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem GetEnergyStorageSystemFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemFromElement );


    /// <summary>
    /// Even when the caller supplies its own defaultPrefix, the fallback manager is built for "ns",
    /// so a different prefix needs a matching manager as well.
    /// </summary>
    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static EnergyStorageSystem TryGetEnergyStorageSystemFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemFromElement );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystem> GetEnergyStorageSystemArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemFromElement );


    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<EnergyStorageSystem> TryGetEnergyStorageSystemArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null )
    => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager( @"ns", @"urn:ieee:std:2030.5:ns" ), GetEnergyStorageSystemFromElement );

}
