/*
 * Extension methods on XmlElement that read AddTransformerRequestMessage values from XML. In each
 * method, a null defaultPrefix becomes "ns", and a null nsmgr becomes a manager from
 * DefaultNamespaceManager that maps "ns" to the 2030.5 namespace. The first overload calls the
 * record's XML constructor directly. The others hand that overload, along with the resolved prefix
 * and manager, to XmlElementExtensions helpers that select child elements by propertyName.
 */
#nullable enable
// ReSharper disable All
namespace Torrinix.Actors.Sites.Requests
{
    public static class AddTransformerRequestMessageXmlSerializer
    {
        /// <summary>
        /// With no optional arguments, a new namespace manager is built for this element on every
        /// call. Passing one in avoids that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage GetAddTransformerRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => new global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage(xmlElement, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")));

        /// <summary>
        /// Resolves the defaults once, then lets GetObjectFromElement find the named child and
        /// parse it with the first overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage GetAddTransformerRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.GetObjectFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerRequestMessageFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage TryGetAddTransformerRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerRequestMessageFromElement);

        /// <summary>
        /// Each child found is parsed with the same resolved prefix and manager. The results come
        /// back as a read-only list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage> GetAddTransformerRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.GetObjectArrayFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerRequestMessageFromElement);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Sites.Requests.AddTransformerRequestMessage> TryGetAddTransformerRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default) => global::System.Xml.Serialization.XmlElementExtensions.TryGetObjectArrayFromElement(xmlElement, propertyName, (defaultPrefix ?? "ns"), (nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")), GetAddTransformerRequestMessageFromElement);
    }
}
