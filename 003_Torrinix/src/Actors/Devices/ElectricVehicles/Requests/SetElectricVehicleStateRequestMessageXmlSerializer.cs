using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.ElectricVehicles.Requests;

/// <summary>   An extension class used to get SetElectricVehicleStateRequestMessages from Xml.</summary>
public static class SetElectricVehicleStateRequestMessageXmlSerializer
{
    /// <summary>   An extension method that gets a SetElectricVehicleStateRequestMessage from the given element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateRequestMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateRequestMessage GetSetElectricVehicleStateRequestMessageFromElement( this System.Xml.XmlElement xmlElement, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => new SetElectricVehicleStateRequestMessage( xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );

    /// <summary>   An extension method that gets a SetElectricVehicleStateRequestMessage from the given property.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateRequestMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateRequestMessage GetSetElectricVehicleStateRequestMessageFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.GetObjectFromElement<SetElectricVehicleStateRequestMessage>( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateRequestMessageFromElement );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateRequestMessage from the given property.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The found SetElectricVehicleStateRequestMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateRequestMessage? TryGetSetElectricVehicleStateRequestMessageFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.TryGetObjectFromElement<SetElectricVehicleStateRequestMessage>( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateRequestMessageFromElement );

    /// <summary>   An extension method that gets a SetElectricVehicleStateRequestMessage array from the given property in the given XML element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateRequestMessage array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateRequestMessage> GetSetElectricVehicleStateRequestMessageArrayFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.GetObjectArrayFromElement( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateRequestMessageFromElement );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateRequestMessage array from the given property in the given XML element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The found SetElectricVehicleStateRequestMessage array.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateRequestMessage> TryGetSetElectricVehicleStateRequestMessageArrayFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.TryGetObjectArrayFromElement( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateRequestMessageFromElement );
}
