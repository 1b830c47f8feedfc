using Torrinix;
namespace Torrinix.Actors.HesApplications.Requests
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// XML extension helpers that build AddHesApplicationRequest instances. A null prefix becomes
    /// "ns", and a null manager becomes the element's default namespace manager.
    /// </summary>
    public static class AddHesApplicationRequestXmlSerializer
    {
        /// <summary>
        /// Reads the given element itself as the request. The other overloads use this method as
        /// their factory.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new AddHesApplicationRequest Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate AddHesApplicationRequest data to instantiate an object from.</param>
		/// <returns>AddHesApplicationRequest</returns>
        public static AddHesApplicationRequest GetAddHesApplicationRequestFromElement(
            this XmlElement xmlElement,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        ) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        /// <summary>
        /// Finds the child named propertyName and builds the request from it. Missing-child
        /// handling is left to GetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new AddHesApplicationRequest Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate AddHesApplicationRequest data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>AddHesApplicationRequest</returns>
        public static AddHesApplicationRequest GetAddHesApplicationRequestFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.GetObjectFromElement<AddHesApplicationRequest>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetAddHesApplicationRequestFromElement
            );

        /// <summary>
        /// Try form of the single-element lookup, delegating to TryGetObjectFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new AddHesApplicationRequest Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate AddHesApplicationRequest data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>AddHesApplicationRequest</returns>
        public static AddHesApplicationRequest TryGetAddHesApplicationRequestFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.TryGetObjectFromElement<AddHesApplicationRequest>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetAddHesApplicationRequestFromElement
            );

        /// <summary>
        /// Reads every matching child named propertyName into a read-only list of requests.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new AddHesApplicationRequest Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate AddHesApplicationRequest data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>AddHesApplicationRequest</returns>
        public static IReadOnlyList<AddHesApplicationRequest> GetAddHesApplicationRequestArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.GetObjectArrayFromElement<AddHesApplicationRequest>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetAddHesApplicationRequestFromElement
            );

        /// <summary>
        /// Try form of the array lookup, delegating to TryGetObjectArrayFromElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]		/// <summary>
		/// XmlSerialization deserializes the provided xmlElement into a new AddHesApplicationRequest Instance
		/// </summary>
		/// <param name="xmlElement">Required. xmlElement containing appropriate AddHesApplicationRequest data to instantiate an object from.</param>
		/// <param name="propertyName">Required. name of the element to reae from the xmlElement</param>
		/// <returns>AddHesApplicationRequest</returns>
        public static IReadOnlyList<AddHesApplicationRequest> TryGetAddHesApplicationRequestArrayFromElement(
            this XmlElement xmlElement,
            string propertyName,
            string defaultPrefix = null,
            XmlNamespaceManager nsmgr = null
        )
            => xmlElement.TryGetObjectArrayFromElement<AddHesApplicationRequest>(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager(),
                GetAddHesApplicationRequestFromElement
            );
    }
}
