/*
 * Extension methods that build ElectricVehicleState records from XML elements, following the same
 * pattern as the other component serializers. A missing prefix becomes "ns", and a missing
 * namespace manager becomes one that maps "ns" to the IEEE 2030.5 namespace, built anew on each
 * such call. The element-only overload calls the record's constructor, and the others pass that
 * overload as a factory to a generic helper along with a child property name.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;
public static class ElectricVehicleStateXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleState GetElectricVehicleStateFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleState GetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleState? TryGetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
    /// <summary>
    /// Both array readers return a non-nullable list. Only the helper they delegate to differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] 
    public static IReadOnlyList<ElectricVehicleState> TryGetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetElectricVehicleStateFromElement);
}
