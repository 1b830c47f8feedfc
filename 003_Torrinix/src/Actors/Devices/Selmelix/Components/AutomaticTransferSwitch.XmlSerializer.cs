/*
 * Extension methods that build AutomaticTransferSwitch records from XML elements. Each fills a
 * missing prefix with "ns" and a missing namespace manager with one that maps "ns" to the IEEE
 * 2030.5 namespace. It then either calls the record's internal XML constructor directly or hands
 * the single-element overload to a generic helper together with a child property name. A new
 * namespace manager is built on every call that passes none, so callers reading many elements can
 * pass their own.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;
public static class AutomaticTransferSwitchXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitchFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>
    /// The method group passed last acts as the per-element factory, and the helper receives it
    /// together with the property name. How the named child is found is left to that helper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitchFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAutomaticTransferSwitchFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch? TryGetAutomaticTransferSwitchFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAutomaticTransferSwitchFromElement);
    
    /// <summary>
    /// Both array readers return a non-nullable list. Any difference between the Get and TryGet
    /// forms lies in the helper each one calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAutomaticTransferSwitchFromElement);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> TryGetAutomaticTransferSwitchArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAutomaticTransferSwitchFromElement);
}
