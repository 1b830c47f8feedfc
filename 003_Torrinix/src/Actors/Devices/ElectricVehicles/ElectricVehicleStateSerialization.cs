using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles
{
    /// <summary>
    /// ElectricVehicleState Json class factory functions. 
    /// </summary>
    public static class ElectricVehicleStateJsonSerializer
    {
        #region JsonSerializer Methods

            /// <summary>
            /// Get an ElectricVehicleState instance from a JSON element.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState GetElectricVehicleState(this JsonElement element)
            {
                // The element must be the state object itself, not a parent holding a
                // "currentBatteryLevel" property; a missing property gives a null level instead of
                // an error.
                return new ElectricVehicleState(element);
            }

            /// <summary>
            /// Get an ElectricVehicleState instance from a JSON property.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState? GetElectricVehicleState(this JsonElement element, string propertyName)
            {
                // Unlike the Try form, this overload is the one to use when the named property is
                // expected to be present.
                return element.GetObject(propertyName, GetElectricVehicleState); 
            }

            /// <summary>
            /// Try to get an ElectricVehicleState instance from a JSON property. Returns null if not found.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState? TryGetElectricVehicleState(this JsonElement element, string propertyName)
            {
                // A missing property yields null, so callers can tell an absent state apart from a
                // state whose level is null.
                return element.TryGetObject(propertyName, GetElectricVehicleState); 
            }

            /// <summary>
            /// Get an array of ElectricVehicleState instances from a JSON property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArray(this JsonElement element)
            {
                // The element itself must be the JSON array; each item is converted by the
                // single-element factory.
                return element.GetObjectArray(GetElectricVehicleState); 
            }

            /// <summary>
            /// Get an array of ElectricVehicleState instances from a named property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArray(this JsonElement element, string propertyName)
            {
                // Each array item goes through the same constructor, so an item without a level
                // gives a state with a null level rather than being skipped.
                return element.GetObjectArray(propertyName, GetElectricVehicleState); 
            }

            /// <summary>
            /// Try to get an array of ElectricVehicleState instances from a named property as a <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<ElectricVehicleState>? TryGetElectricVehicleStateArray(this JsonElement element, string propertyName)
            {
                // Returns null when the property is absent, not an empty list, so callers must
                // treat null and empty as different cases.
                return element.TryGetObjectArray(propertyName, GetElectricVehicleState); 
            }

            #endregion

    }

    /// <summary>
    /// ElectricVehicleState Xml class factory functions. 
    /// </summary>
    public static class ElectricVehicleStateXmlSerializer
    {
        #region Xml Elements

            /// <summary>Construct an ElectricVehicleState instance from an element.</summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState GetElectricVehicleStateFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            {
                // When no prefix or manager is given, "ns" is bound to the 2030.5 namespace so
                // child lookups resolve against the same namespace the writer uses.
                return new ElectricVehicleState(
                    xmlElement,
                    defaultPrefix ?? "ns",
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
            }

            /// <summary>Get an ElectricVehicleState instance from a property, allowing overrides for the default prefix and namespace manager.</summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState? GetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            {
                // Defaults here must stay the same as in the single-element factory, or nested and
                // direct reads would resolve children differently.
                return xmlElement.GetObjectFromElement(propertyName, 
                    defaultPrefix ?? "ns",
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                    GetElectricVehicleStateFromElement
                );
            }

            /// <summary>Try to get an ElectricVehicleState instance from a property, allowing overrides for the default prefix and namespace manager.</summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static ElectricVehicleState? TryGetElectricVehicleStateFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            {
                // Returns null when the named child is absent, instead of failing.
                return xmlElement.TryGetObjectFromElement(propertyName,
                    defaultPrefix ?? "ns",
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                    GetElectricVehicleStateFromElement);
            }

            /// <summary>
            /// Get an array of ElectricVehicleState instances from a named property in an <see cref="XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<ElectricVehicleState> GetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            {
                // Every item is read with the same prefix and manager, so all items must sit in
                // the same namespace.
                return xmlElement.GetObjectArrayFromElement(propertyName,
                    defaultPrefix ?? "ns",
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                    GetElectricVehicleStateFromElement);
            }

            /// <summary>
            /// Try to get an array of ElectricVehicleState instances from a named property in an <see cref="XmlElement"/> as an <see cref="IReadOnlyList{T}"/>.
            /// </summary>
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            public static IReadOnlyList<ElectricVehicleState>? TryGetElectricVehicleStateArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            {
                // An absent property yields null instead of an empty list.
                return xmlElement.TryGetObjectArrayFromElement(propertyName,
                    defaultPrefix ?? "ns",
                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
                    GetElectricVehicleStateFromElement);
            }

            #endregion

    }
}
