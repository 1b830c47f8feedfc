/*
 * Extension methods that read EventSource values from parsed JSON and XML as a single value, a
 * nullable value, or a read-only list. Each method forwards in one line to the matching generic
 * GetStringEnum, TryGetStringEnum or array helper, with EventSource as the type argument. All
 * conversion rules, including what counts as missing, therefore live in those helpers. The XML
 * methods come in element and attribute pairs, and they share one step: a null prefix is replaced
 * with "ns".
 */
using Torrinix.Text.Json;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    #region JSON

    /// <summary>
    /// JSON readers. The overloads without propertyName hand the helper the element itself, while
    /// the others pass the name through for the helper to resolve against element.
    /// </summary>
    public static class EventSourceJsonSerializer
    {
        /// <summary>
        /// AggressiveInlining is only a hint to the JIT to fold these thin wrappers into their
        /// callers, so removing it can change speed but not results.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource GetEventSource(this JsonElement element)
                                => element.GetStringEnum<EventSource>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource GetEventSource(this JsonElement element, string propertyName)
                                => element.GetStringEnum<EventSource>(propertyName);

        /// <summary>
        /// The nullable return type gives the Try helper a way to report an absent value as null;
        /// the GetEventSource overloads above return plain EventSource and have no such value.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource? TryGetEventSource(this JsonElement element, string propertyName)
                                => element.TryGetStringEnum<EventSource>(propertyName);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> GetEventSourceArray(this JsonElement element)
                                => element.GetStringEnumArray<EventSource>();

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> GetEventSourceArray(this JsonElement element, string propertyName)
                                => element.GetStringEnumArray<EventSource>(propertyName);

        /// <summary>
        /// This returns IReadOnlyList just as GetEventSourceArray does, so how an absent property
        /// shows up is decided by TryGetStringEnumArray rather than by this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> TryGetEventSourceArray(this JsonElement element, string propertyName)
                                => element.TryGetStringEnumArray<EventSource>(propertyName);
    }
    #endregion

    #region XML


    /// <summary>
    /// XML readers. nsmgr gets no fallback in this class and reaches the helper exactly as the
    /// caller passed it, while a null defaultPrefix becomes "ns".
    /// </summary>
    public static class EventSourceXmlSerializer
    {
        /// <summary>
        /// This is the only XML overload without a property name, prefix or namespace manager, and
        /// it forwards the element alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource GetEventSourceFromElement(this XmlElement element)
                                => element.GetStringEnumFromElement<EventSource>();

        /// <summary>
        /// For example, a null defaultPrefix goes out as "ns", while "tns" goes out unchanged as
        /// "tns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource GetEventSourceFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.GetStringEnumFromElement<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource? TryGetEventSourceFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.TryGetStringEnumFromElement<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> GetEventSourceArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.GetStringEnumArrayFromElement<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> TryGetEventSourceArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.TryGetStringEnumArrayFromElement<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        /// <summary>
        /// The attribute overloads mirror the element ones one for one and differ only in calling
        /// the FromAttribute helper family.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource GetEventSourceFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.GetStringEnumFromAttribute<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EventSource? TryGetEventSourceFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                               => element.TryGetStringEnumFromAttribute<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> GetEventSourceArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.GetStringEnumArrayFromAttribute<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<EventSource> TryGetEventSourceArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
                                => element.TryGetStringEnumArrayFromAttribute<EventSource>(propertyName, defaultPrefix ?? "ns", nsmgr);
    }

    #endregion
}
