/*
 * Extension methods that read SelmelixTransactionEventRequest objects from an XmlElement. They
 * read either the element itself or, by property name, go through the GetObjectFromElement,
 * TryGetObjectFromElement and array helper family. Every overload resolves its optional arguments
 * before forwarding: a null prefix becomes "ns", and a null manager is replaced by the result of
 * DefaultNamespaceManager. EventSourceXmlSerializer passes nsmgr through untouched, but callers
 * here may leave out the manager entirely.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    #region XML

    /// <summary>
    /// XML readers for SelmelixTransactionEventRequest; every overload defaults the prefix to "ns"
    /// bound to the IEEE 2030.5 namespace, so callers may omit both.
    /// </summary>
    public static class SelmelixTransactionEventRequestXmlSerializer
    {
        /// <summary>
        /// This is the only overload that builds the object directly, through the constructor that
        /// takes the element, prefix and manager; the property overloads pass this method group to
        /// the helpers as their converter. For example,
        /// GetSelmelixTransactionEventRequestFromElement(el) reaches the constructor with "ns" and
        /// with the manager that DefaultNamespaceManager returns for "ns" and
        /// "urn:ieee:std:2030.5:ns".
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest GetSelmelixTransactionEventRequestFromElement(this XmlElement xmlElement,
                                                                             string defaultPrefix = default,
                                                                             XmlNamespaceManager nsmgr = default)
            => new SelmelixTransactionEventRequest(xmlElement,
                                                defaultPrefix ?? "ns",
                                                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        /// <summary>
        /// DefaultNamespaceManager runs on every call that leaves nsmgr null, so a caller reading
        /// many items can pass one manager and skip those calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest GetSelmelixTransactionEventRequestFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string defaultPrefix = default,
                                                                             XmlNamespaceManager nsmgr = default)
            => xmlElement.GetObjectFromElement       (propertyName,
                                                      defaultPrefix ?? "ns",
                                                      nsmgr         ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                      GetSelmelixTransactionEventRequestFromElement);

        /// <summary>
        /// This takes the same arguments as the Get overload above and differs only in the helper,
        /// so a change to the defaults has to be made in all five overloads to keep them in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequest TryGetSelmelixTransactionEventRequestFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string defaultPrefix = default,
                                                                             XmlNamespaceManager nsmgr = default)
            => xmlElement.TryGetObjectFromElement    (propertyName,
                                                      defaultPrefix ?? "ns",
                                                      nsmgr         ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                      GetSelmelixTransactionEventRequestFromElement);

        /// <summary>
        /// The defaults are resolved once per call here, before GetObjectArrayFromElement runs,
        /// rather than once per item.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequest> GetSelmelixTransactionEventRequestArrayFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string defaultPrefix = default,
                                                                             XmlNamespaceManager nsmgr = default)
            => xmlElement.GetObjectArrayFromElement(propertyName,
                                                    defaultPrefix ?? "ns",
                                                    nsmgr         ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                    GetSelmelixTransactionEventRequestFromElement);

        /// <summary>
        /// This mirrors the array Get overload but calls TryGetObjectArrayFromElement. The return
        /// type is the same IReadOnlyList, so how an absent property is handled is left to the
        /// helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequest> TryGetSelmelixTransactionEventRequestArrayFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string defaultPrefix = default,
                                                                             XmlNamespaceManager nsmgr = default)
            => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                       defaultPrefix ?? "ns",
                                                       nsmgr         ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                                                       GetSelmelixTransactionEventRequestFromElement);
    }

    #endregion
}
