using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.ElectricVehicles;

/// <summary>
/// Typed XML serializer utility for <see cref="ElectricVehicle"/>.
/// </summary>
public static class ElectricVehicleXmlSerializer
{
    #region ELECTRIC VEHICLE MAPPINGS

    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{T}(XmlElement, string?, XmlNamespaceManager?, Allocator{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicle GetElectricVehicleFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new (xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <inheritdoc cref="XmlElementExtensions.GetObjectFromElement{T}(XmlElement, string, string?, XmlNamespaceManager?, Allocator{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicle? GetElectricVehicleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleFromElement);

    /// <inheritdoc cref="XmlElementExtensions.TryGetObjectFromElement{T}(XmlElement, string, string?, XmlNamespaceManager?, Allocator{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicle? TryGetElectricVehicleFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleFromElement);

    /// <inheritdoc cref="XmlElementExtensions.GetObjectArrayFromElement{T}(XmlElement, string, string?, XmlNamespaceManager?, Allocator{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicle> GetElectricVehicleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleFromElement);

    /// <inheritdoc cref="XmlElementExtensions.TryGetObjectArrayFromElement{T}(XmlElement, string, string?, XmlNamespaceManager?, Allocator{T})" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicle>? TryGetElectricVehicleArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleFromElement);

    #endregion
}
