/*
 * Extension methods that read TriggerMessageStatus values from XML, from child elements and from
 * attributes, each forwarding to a generic string-enum helper with this enum as the type argument.
 * Each overload that takes a name also takes a prefix and a namespace manager, and uses "ns" when
 * the prefix is null at run time. Unlike the DigitalTwinEssState readers, the manager has no
 * default and is passed on unchanged, so callers must build it themselves. Get forms return the
 * enum or a list, and Try forms return a nullable enum or a list.
 */
#pragma warning disable IDE0130
#nullable enable
#pragma warning restore IDE0130

using Torrinix.Actors.Devices.Selmelix;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    public static class TriggerMessageStatusXmlSerializer 
    {
        /// <summary>
        /// Reads the element's own content as the enum, with no name, prefix or manager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus GetTriggerMessageStatusFromElement(this XmlElement element)
              => element.GetStringEnumFromElement<TriggerMessageStatus>();
        /// <summary>
        /// The prefix parameter is declared non-nullable, but nullable annotations are not enforced
        /// at run time, so the ?? still turns a null into "ns".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus GetTriggerMessageStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.GetStringEnumFromElement<TriggerMessageStatus>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// Returns a nullable enum, which callers must check before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus? TryGetTriggerMessageStatusFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.TryGetStringEnumFromElement<TriggerMessageStatus>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> GetTriggerMessageStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.GetStringEnumArrayFromElement<TriggerMessageStatus>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> TryGetTriggerMessageStatusArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.TryGetStringEnumArrayFromElement<TriggerMessageStatus>(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// The attribute forms forward to the FromAttribute helpers instead of the FromElement ones
        /// and pass the prefix by position rather than by name. Their arguments are otherwise the
        /// same as the element forms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus GetTriggerMessageStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.GetStringEnumFromAttribute<TriggerMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static TriggerMessageStatus? TryGetTriggerMessageStatusFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.TryGetStringEnumFromAttribute<TriggerMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        /// <summary>
        /// With the Try variant below, this keeps the same Get and Try pairing for attribute arrays
        /// that the element forms use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> GetTriggerMessageStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.GetStringEnumArrayFromAttribute<TriggerMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<TriggerMessageStatus> TryGetTriggerMessageStatusArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
              => element.TryGetStringEnumArrayFromAttribute<TriggerMessageStatus>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }
}
