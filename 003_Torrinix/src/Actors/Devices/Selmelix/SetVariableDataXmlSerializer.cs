/*
 * Reads SetVariableData records from XmlElement nodes through extension methods. The first
 * overload calls the record's internal XML constructor on the element itself. The named-child, Try
 * and array overloads pass that overload as the factory to the generic object helpers. Every
 * overload replaces a null prefix with "ns" and a null namespace manager with one from
 * DefaultNamespaceManager that binds "ns" to the IEEE 2030.5 namespace. That is the same namespace
 * the record's XmlType declares, so prefixed lookups resolve against it.
 */
namespace Torrinix.Actors.Devices.Selmelix 
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;
    using Torrinix.Actors.Devices.Selmelix;
    using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
    public static class SetVariableDataXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData GetSetVariableDataFromElement(this XmlElement xmlElement, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!)
        {
            // Both defaults are applied before the constructor runs, and it then reads the base
            // fields and attributeValue with them. A caller's own manager is used as given, so it
            // needs to bind whichever prefix is used.
            return new Torrinix.Actors.Devices.Selmelix.SetVariableData(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData GetSetVariableDataFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectFromElement<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableDataFromElement); 
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Torrinix.Actors.Devices.Selmelix.SetVariableData? TryGetSetVariableDataFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectFromElement<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableDataFromElement); 
        /// <summary>
        /// The default manager is built on each call that omits one, before any child is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SetVariableData> GetSetVariableDataArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.GetObjectArrayFromElement<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableDataFromElement);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<Torrinix.Actors.Devices.Selmelix.SetVariableData>? TryGetSetVariableDataArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, XmlNamespaceManager nsmgr = null!) => xmlElement.TryGetObjectArrayFromElement<Torrinix.Actors.Devices.Selmelix.SetVariableData>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSetVariableDataFromElement);
    }
}
