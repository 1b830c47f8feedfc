using Torrinix;

namespace Torrinix.Actors.HesApplications.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Extension helpers that build HesApplicationNotificationMessage instances from XML, filling
    /// in the "ns" prefix and the element's default namespace manager when the caller passes null.
    /// </summary>
    public static partial class HesApplicationNotificationMessageXmlSerializer
    {
        /// <summary>
        /// Reads the given element itself as the message. The other overloads pass this method in
        /// as the per-element factory, so changing its signature breaks them.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new HesApplicationNotificationMessage Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate HesApplicationNotificationMessage data to instantiate an object from.</param>
		/// <returns>HesApplicationNotificationMessage</returns>
        public static HesApplicationNotificationMessage GetHesApplicationNotificationMessageFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        ) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Finds the child named propertyName and builds the message from it through the
        /// parameterless overload. How a missing child is handled is left to GetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new HesApplicationNotificationMessage Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate HesApplicationNotificationMessage data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>HesApplicationNotificationMessage</returns>
        public static HesApplicationNotificationMessage GetHesApplicationNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.GetObjectFromElement<HesApplicationNotificationMessage>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetHesApplicationNotificationMessageFromElement
            );

        /// <summary>
        /// This is the Try form of the single-element lookup, which delegates to
        /// TryGetObjectFromElement rather than GetObjectFromElement. The prefix and namespace
        /// manager defaults are the same as in the other overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new HesApplicationNotificationMessage Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate HesApplicationNotificationMessage data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>HesApplicationNotificationMessage</returns>
        public static HesApplicationNotificationMessage TryGetHesApplicationNotificationMessageFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.TryGetObjectFromElement<HesApplicationNotificationMessage>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetHesApplicationNotificationMessageFromElement
            );

        /// <summary>
        /// Reads every matching child named propertyName into a read-only list, building each entry
        /// with the element factory above.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new HesApplicationNotificationMessage Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate HesApplicationNotificationMessage data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>HesApplicationNotificationMessage</returns>
        public static IReadOnlyList<HesApplicationNotificationMessage> GetHesApplicationNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.GetObjectArrayFromElement<HesApplicationNotificationMessage>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetHesApplicationNotificationMessageFromElement
            );

        /// <summary>
        /// Try form of the array lookup, delegating to TryGetObjectArrayFromElement with the same
        /// "ns" and namespace manager defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new HesApplicationNotificationMessage Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate HesApplicationNotificationMessage data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>HesApplicationNotificationMessage</returns>
        public static IReadOnlyList<HesApplicationNotificationMessage> TryGetHesApplicationNotificationMessageArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.TryGetObjectArrayFromElement<HesApplicationNotificationMessage>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetHesApplicationNotificationMessageFromElement
            );
    }
}
