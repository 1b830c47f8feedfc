using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.CSIP.Requests
{
    /// <summary>
    /// The array deserializer for the <see cref="ResetAggregatorRequestMessage"/> class.
    /// </summary>
    public static class ResetAggregatorRequestMessageXmlSerializer
    {
        /// <summary>
        /// Gets the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage GetResetAggregatorRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Defaults to the prefix "ns", bound to the record's XML namespace, when the caller
            // supplies neither a prefix nor a manager.
            return new ResetAggregatorRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// Gets the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="XmlElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage GetResetAggregatorRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Finds the named child element and builds a message from it. A caller-supplied prefix
            // or manager overrides the "ns" default.
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="ResetAggregatorRequestMessage"/> from the current <see cref="XmlElement"/> specified by the <paramref name="propertyName"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="ResetAggregatorRequestMessage"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="ResetAggregatorRequestMessage"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ResetAggregatorRequestMessage? TryGetResetAggregatorRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Same lookup as the Get variant, but the result is nullable, so callers must handle a
            // null message.
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestMessageFromElement);
        }

        /// <summary>
        /// Gets the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetAggregatorRequestMessage> GetResetAggregatorRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Converts each repeated child element with the given name into a message, using the
            // same prefix and namespace defaults.
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestMessageFromElement);
        }

        /// <summary>
        /// Tries to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from the current <see cref="XmlElement"/>.
        /// </summary>
        /// <param name="xmlElement">The current <see cref="XmlElement"/> to get the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> from.</param>
        /// <param name="propertyName">The name of the property that contains the <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> value.</param>
        /// <param name="defaultPrefix">The defalt prefix to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <param name="nsmgr">The namespace manager to use to get the <see cref="ResetAggregatorRequestMessage"/> value.</param>
        /// <returns>A new <see cref="IReadOnlyList{ResetAggregatorRequestMessage}"/> instance.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ResetAggregatorRequestMessage>? TryGetResetAggregatorRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        {
            // Nullable counterpart of the array reader; callers must handle a null list.
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetResetAggregatorRequestMessageFromElement);
        }
    }
}
