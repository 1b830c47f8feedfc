/*
 * XML counterpart of the JSON readers: it reads the "pk" child through GetStringFromElement and
 * hands the element to the air conditioner or electric heater XML reader. A null prefix becomes
 * "ns", and a null namespace manager is replaced by one from DefaultNamespaceManager. The
 * property, optional and array variants locate the named child element or elements and run
 * GetHVACFromElement on each, so every path shares one discriminator switch.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HVACs.AirConditioner;
using Torrinix.Actors.Devices.HVACs.ElectricHeater;

#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
public static class HVACXmlSerializer
{
    
    /// <inheritdoc cref="IHVAC" />
    public static HVAC GetHVACFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
	    // The "pk" lookup uses the given manager, or a default one built for the resolved prefix.
	    // The concrete readers get the prefix with "ns" filled in but the nsmgr argument as it was
	    // passed. An unknown value throws JsonException, the same exception type the JSON reader
	    // throws, so a caller catching JsonException covers both formats.
	    return xmlElement.GetStringFromElement( "pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns") ) switch
	    {
		    "Actors/Devices/HVACs/AirConditioner/AirConditioner"                => xmlElement.GetAirConditionerFromElement( defaultPrefix ?? "ns", nsmgr ),
		    "Actors/Devices/HVACs/ElectricHeater/ElectricHeater"                => xmlElement.GetElectricHeaterFromElement( defaultPrefix ?? "ns", nsmgr ),
		    var type => throw new JsonException( $"Invalid virtual discriminator: \'{type}\'." )
	    };
    }

    /// <inheritdoc cref="HVAC" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HVAC GetHVACFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACFromElement);

    /// <inheritdoc cref="HVAC" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HVAC? TryGetHVACFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACFromElement);

    /// <inheritdoc cref="HVAC" />
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HVAC> GetHVACArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACFromElement);
    
    
    /// <inheritdoc cref="HVAC" />
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HVAC>? TryGetHVACArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACFromElement);
}
