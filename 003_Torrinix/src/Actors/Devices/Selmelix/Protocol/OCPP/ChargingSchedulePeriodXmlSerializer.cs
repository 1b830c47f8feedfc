/*
 * Adds XmlElement extension methods that build ChargingSchedulePeriod records from XML. Each
 * overload settles on a prefix and a namespace manager and passes them to the internal XmlElement
 * constructor. It does so either directly or through generic object and array helpers that locate
 * the named child elements.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

public static class ChargingSchedulePeriodXmlSerializer
{
    /// <summary>
    /// When neither argument is given, the prefix becomes "ns" and a manager is built from the pair
    /// "ns" and "urn:ieee:std:2030.5:ns". The two defaults are chosen separately, so a caller
    /// passing another prefix but no manager still gets the "ns"-based manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChargingSchedulePeriod GetChargingSchedulePeriodFromElement ( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => new ( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager ( "ns", "urn:ieee:std:2030.5:ns" ) );

    /// <summary>
    /// The resolved prefix and manager go to the helper together with
    /// GetChargingSchedulePeriodFromElement, which reads each element the helper locates.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static ChargingSchedulePeriod GetChargingSchedulePeriodFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement ( propertyName, defaultPrefix ?? "ns",
                                             nsmgr ?? xmlElement.DefaultNamespaceManager ( "ns", "urn:ieee:std:2030.5:ns" ), GetChargingSchedulePeriodFromElement );


    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static ChargingSchedulePeriod? TryGetChargingSchedulePeriodFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement ( propertyName, defaultPrefix ?? "ns",
                                               nsmgr ?? xmlElement.DefaultNamespaceManager ( "ns", "urn:ieee:std:2030.5:ns" ), GetChargingSchedulePeriodFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingSchedulePeriod> GetChargingSchedulePeriodArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns",
                                                 nsmgr ?? xmlElement.DefaultNamespaceManager ( "ns", "urn:ieee:std:2030.5:ns" ), GetChargingSchedulePeriodFromElement );

    /// <summary>
    /// As in the JSON serializer, the Try array form still returns a non-nullable list.
    /// </summary>
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<ChargingSchedulePeriod> TryGetChargingSchedulePeriodArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns",
                                                    nsmgr ?? xmlElement.DefaultNamespaceManager ( "ns", "urn:ieee:std:2030.5:ns" ), GetChargingSchedulePeriodFromElement );
}
