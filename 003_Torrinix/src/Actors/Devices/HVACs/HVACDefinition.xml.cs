using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HVACs;

#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
public static class HVACDefinitionXmlSerializer
{
    /// <inheritdoc cref="IHVAC" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HVACDefinition GetHVACDefinitionFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> new HVACDefinition( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

    /// <inheritdoc cref="HVACDefinition" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HVACDefinition GetHVACDefinitionFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACDefinitionFromElement);

    /// <inheritdoc cref="HVACDefinition" />
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static HVACDefinition? TryGetHVACDefinitionFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACDefinitionFromElement);

    /// <inheritdoc cref="HVACDefinition" />
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HVACDefinition> GetHVACDefinitionArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACDefinitionFromElement);
    
    
    /// <inheritdoc cref="HVACDefinition" />
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<HVACDefinition>? TryGetHVACDefinitionArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
	    => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHVACDefinitionFromElement);
}
