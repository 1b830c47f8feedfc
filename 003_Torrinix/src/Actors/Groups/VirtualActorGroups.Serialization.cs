/*
 * Converts JSON and XML elements into group records. The abstract group types are chosen by the
 * "pk" discriminator, while definitions are built directly. Every property, Try and array overload
 * funnels into one core reader passed as a delegate to the generic helpers. This keeps the
 * dispatch in a single place per format. XML overloads substitute the prefix "ns" and the
 * element's default namespace manager when none is given.
 */
using Torrinix;
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Groups;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups
{
    public static class VirtualActorGroupJsonSerializer
    {
        /// <summary>
        /// Dispatches on the "pk" string; "Actors/Groups/SelmelixGroup" is the only accepted value,
        /// and any other value, or a missing one, throws JsonException naming it.
        /// </summary>
        public static VirtualActorGroup GetVirtualActorGroup(this JsonElement element) => element.GetString("pk") switch
        {
            "Actors/Groups/SelmelixGroup" => element.GetSelmelixGroup(),
            var discriminator => throw new JsonException($"Invalid virtual discriminator: '{discriminator}'.")
        };
        
        /// <summary>
        /// Reads the named property as an object and applies the discriminator dispatch to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroup GetVirtualActorGroup(this JsonElement element, string propertyName) => 
            element.GetObject(propertyName, GetVirtualActorGroup);

        /// <summary>
        /// Same as the property overload but with a nullable result, for properties that may be
        /// missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroup? TryGetVirtualActorGroup(this JsonElement element, string propertyName) => 
            element.TryGetObject(propertyName, GetVirtualActorGroup);

        /// <summary>
        /// Applies the dispatch to each element of an array, so one bad "pk" value fails the whole
        /// read.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroup> GetVirtualActorGroupArray(this JsonElement element) =>
            element.GetObjectArray(GetVirtualActorGroup);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroup> GetVirtualActorGroupArray(this JsonElement element, string propertyName) => 
            element.GetObjectArray(propertyName, GetVirtualActorGroup);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroup>? TryGetVirtualActorGroupArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetVirtualActorGroup);

        /// <summary>
        /// Mirrors GetVirtualActorGroup for the controller form. For example, "pk":
        /// "Actors/Groups/Other" throws JsonException with message "Invalid virtual discriminator:
        /// 'Actors/Groups/Other'.".
        /// </summary>
        internal static VirtualActorGroupController GetVirtualActorGroupController(this JsonElement element) => element.GetString("pk") switch
        {
            "Actors/Groups/SelmelixGroup" => element.GetSelmelixGroupController(),
            var discriminator => throw new JsonException($"Invalid virtual discriminator: '{discriminator}'.")
        };
        
    }
}

namespace Torrinix.Actors.Groups
{
    /// <summary>
    /// The XML counterpart of the JSON dispatch. It reads "pk" as a child element value rather than
    /// a JSON property.
    /// </summary>
    public static class VirtualActorGroupXmlSerializer
    {
        /// <summary>
        /// Reads "pk" with prefix "ns" and the element's default namespace manager unless others
        /// are supplied. An unknown value throws the same JsonException type as the JSON path.
        /// </summary>
        public static VirtualActorGroup GetVirtualActorGroupFromElement(
            this XmlElement xmlElement,
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetStringFromElement("pk", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager()) switch
            {
                "Actors/Groups/SelmelixGroup" => xmlElement.GetSelmelixGroupFromElement(defaultPrefix ?? "ns", nsmgr),
                var discriminator => throw new JsonException($"Invalid virtual discriminator: '{discriminator}'.")
            };

        /// <summary>
        /// Each XML overload resolves its defaults before calling the helper. The helper then
        /// passes those resolved values on to GetVirtualActorGroupFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroup GetVirtualActorGroupFromElement(
            this XmlElement xmlElement,
            string propertyName, 
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) => 
            xmlElement.GetObjectFromElement(
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? xmlElement.DefaultNamespaceManager(), 
                GetVirtualActorGroupFromElement);
                
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroup? TryGetVirtualActorGroupFromElement(
            this XmlElement xmlElement,
            string propertyName, 
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectFromElement(
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? xmlElement.DefaultNamespaceManager(), 
                GetVirtualActorGroupFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroup> GetVirtualActorGroupArrayFromElement(
            this XmlElement xmlElement,
            string propertyName, 
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.GetObjectArrayFromElement(
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? xmlElement.DefaultNamespaceManager(), 
                GetVirtualActorGroupFromElement);
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroup>? TryGetVirtualActorGroupArrayFromElement(
            this XmlElement xmlElement,
            string propertyName, 
            string? defaultPrefix = null, 
            XmlNamespaceManager? nsmgr = null) =>
            xmlElement.TryGetObjectArrayFromElement(
                propertyName, 
                defaultPrefix ?? "ns", 
                nsmgr ?? xmlElement.DefaultNamespaceManager(), 
                GetVirtualActorGroupFromElement);
    }
}

namespace Torrinix.Actors.Groups
{
    /// <summary>
    /// Definitions have a single concrete type, so no "pk" lookup is made here.
    /// </summary>
    public static class VirtualActorGroupDefinitionJsonSerializer
    {

        /// <summary>
        /// Builds the record straight from the element through the internal JSON constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroupDefinition GetVirtualActorGroupDefinition(this JsonElement element) =>
            new VirtualActorGroupDefinition(element);

        /// <summary>
        /// The property, Try and array overloads below all reuse GetVirtualActorGroupDefinition as
        /// their element reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroupDefinition GetVirtualActorGroupDefinition(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, GetVirtualActorGroupDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static VirtualActorGroupDefinition? TryGetVirtualActorGroupDefinition(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetVirtualActorGroupDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroupDefinition> GetVirtualActorGroupDefinitionArray(this JsonElement element) =>
            element.GetObjectArray(GetVirtualActorGroupDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroupDefinition> GetVirtualActorGroupDefinitionArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetVirtualActorGroupDefinition);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<VirtualActorGroupDefinition>? TryGetVirtualActorGroupDefinitionArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetVirtualActorGroupDefinition);

    }
    
}
