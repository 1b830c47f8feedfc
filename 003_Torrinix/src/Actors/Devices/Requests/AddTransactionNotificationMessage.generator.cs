using System.Xml;
using System.Xml.Serialization;

using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Requests{

    #region Json Extensions

        #region Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage extensions

    /// <summary>
    /// Reads AddTransactionNotificationMessage from JSON. Every overload funnels into the
    /// single-element method below, so any change to how one message is built from JSON happens in
    /// one place.
    /// </summary>
    public static class AddTransactionNotificationMessageJsonSerializer
        {
        /// <summary>
        /// Get an instance of type Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage from 
        /// the current Json element. The correct representation should be that the current element is
        /// an Json element that describes a Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage
        /// type.
        /// 
        /// Example JSON:
        /// {
        ///   ... Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage members
        /// }
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTransactionNotificationMessage GetAddTransactionNotificationMessage(
            this System.Text.Json.JsonElement element)
            {
            // Construction is left entirely to the message's own JsonElement constructor; this
            // method adds no checks, so whatever that constructor throws on a malformed element
            // reaches the caller unchanged.
            return new AddTransactionNotificationMessage(element);
            }

        /// <summary>
        /// Returns an instance of the object created from Json element.
        /// There is an Implicit/Assert assumption in _this_ method, that
        /// the element you want is called <paramref name="propertyName"/>
        /// and asserts when that JsonElement is missing.
        /// </summary>
        /// <returns>
        /// Returns the instance of a Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTransactionNotificationMessage GetAddTransactionNotificationMessage(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // The method group GetAddTransactionNotificationMessage is passed as the per-element
            // factory, so the named child is built exactly as a bare element would be.
            return element.GetObject(propertyName, GetAddTransactionNotificationMessage);
            }

        /// <summary>
        /// Returns an instance of the object created from Json element.
        /// If the property is not found, the value in the Json element is
        /// "null", or there is an error, null is returned.
        /// </summary>
        /// <returns>
        /// Returns the instance if the property is found, it is not null, and no errors.
        /// If any error or criterion is not met, null is returned.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static AddTransactionNotificationMessage? TryGetAddTransactionNotificationMessage(this System.Text.Json.JsonElement element,
                                                                string propertyName)
            {
            // Unlike the overload above, this path is expected to yield null rather than fail when
            // the property is absent, holds JSON null, or cannot be read, so callers must handle a
            // null result.
            return element.TryGetObject(propertyName, GetAddTransactionNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTransactionNotificationMessage> GetAddTransactionNotificationMessageArray(
            this System.Text.Json.JsonElement element)
            {
            // Each array item goes through the same single-element factory; an item that fails to
            // convert fails the whole call rather than being skipped.
            return element.GetObjectArray(GetAddTransactionNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTransactionNotificationMessage> GetAddTransactionNotificationMessageArray(
            this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // Same as the array overload above, but it first selects the child named propertyName,
            // which must hold a JSON array.
            return element.GetObjectArray(propertyName, GetAddTransactionNotificationMessage);
            }

        /// <summary>
        /// Returns an IReadOnlyList of the list of objects created from Json elements the current element.
        /// You should not call this if the current element does not represent an array type.
        /// </summary>
        /// <returns>
        /// Returns an IReadOnlyList of the objects created from Json elements the current element.
        /// If the property is not found, the value in the Json element is
        /// "null", or there is an error, null is returned.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<AddTransactionNotificationMessage>? TryGetAddTransactionNotificationMessageArray(this System.Text.Json.JsonElement element,
            string propertyName)
            {
            // Returns null instead of an empty list when the property is missing or null, so
            // callers can tell "absent" apart from "present but empty".
            return element.TryGetObjectArray(propertyName, GetAddTransactionNotificationMessage);
            }

    }

        #endregion

    #endregion


    #region Xml Extensions

        #region Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage extensions

    /// <summary>
    /// Reads AddTransactionNotificationMessage from XML. Every overload defaults to the prefix "ns"
    /// bound to the IEEE 2030.5 namespace, so elements written in that namespace resolve under any
    /// prefix the document itself used.
    /// </summary>
    public static class AddTransactionNotificationMessageXmlSerializer
    {
    /// <summary>
    /// Returns an instance of XML Element type <see cref="AddTransactionNotificationMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddTransactionNotificationMessage GetAddTransactionNotificationMessageFromElement(
            this System.Xml.XmlElement xmlElement,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and the namespace manager fall back independently. A caller who supplies a
        // manager but no prefix still gets "ns", so that manager must bind "ns" or the lookups
        // will not match.
        return new AddTransactionNotificationMessage(xmlElement,
                                    defaultPrefix ?? "ns",
                                    nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="AddTransactionNotificationMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddTransactionNotificationMessage GetAddTransactionNotificationMessageFromElement(
            this System.Xml.XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The manager is resolved here, before delegating, so the same instance reaches both the
        // child lookup and the per-element factory instead of each building its own.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        // The child is chosen by propertyName within the resolved prefix's namespace, then handed
        // to the prefix-less overload with the prefix and manager passed along explicitly.
        return xmlElement.GetObjectFromElement(propertyName,
                                    defaultPrefix ?? "ns",
                                    nsmgr,
                                    GetAddTransactionNotificationMessageFromElement);
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="AddTransactionNotificationMessage"/>.
    /// </summary>
    /// <returns>
    /// Returns the instance of Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddTransactionNotificationMessage? TryGetAddTransactionNotificationMessageFromElement(this System.Xml.XmlElement xmlElement,
                                                                    string propertyName,
                                                                    string? defaultPrefix = null,
                                                                    System.Xml.XmlNamespaceManager? nsmgr = null)
    {
        // The defaults must match the ones above, or the Try path would resolve names differently
        // from the throwing path.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        // Expected to return null when the named child is absent or cannot be read, rather than
        // throwing.
        return xmlElement.TryGetObjectFromElement(propertyName, 
                                    defaultPrefix ?? "ns",
                                    nsmgr, 
                                    GetAddTransactionNotificationMessageFromElement);
    }
    /// <summary>
    /// Returns an instance of XML Element type <see cref="AddTransactionNotificationMessage"/>.
    /// The element is assumed to have one or more elements of the XML serializable type.
    /// For each instance of the repeating element a new instance of <see cref="AddTransactionNotificationMessage"/> is created and 
    /// returned as a collection in the return <see cref="System.Collections.Generic.IReadOnlyList{AddTransactionNotificationMessage}"/>
    /// </summary>
    /// <returns>
    /// Returns the list of Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage instances created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddTransactionNotificationMessage> GetAddTransactionNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                    string propertyName,
                                                                    string? defaultPrefix = null,
                                                                    System.Xml.XmlNamespaceManager? nsmgr = null) 
    
    {
        // Every repeated child named propertyName becomes one message, in document order, all
        // sharing this one namespace manager.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        return xmlElement.GetObjectArrayFromElement(propertyName,
                                    defaultPrefix ?? "ns",
                                    nsmgr,
                                    GetAddTransactionNotificationMessageFromElement);
    }

    /// <summary>
    /// Returns an instance of XML Element type <see cref="AddTransactionNotificationMessage"/>.
    /// The element is assumed to have one or more elements of the XML serializable type.
    /// For each instance of the repeating element a new instance of <see cref="AddTransactionNotificationMessage"/> is created and 
    /// returned as a collection in the return <see cref="System.Collections.Generic.IReadOnlyList{AddTransactionNotificationMessage}"/>
    /// </summary>
    /// <returns>
    /// Returns the list of Torrinix.Actors.Devices.Requests.AddTransactionNotificationMessage instances created from the element.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<AddTransactionNotificationMessage>? TryGetAddTransactionNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement,
                                                                        string propertyName,
                                                                                                            string? defaultPrefix = null,
                                                                                                            System.Xml.XmlNamespaceManager? nsmgr = null) 
    
    {
        // Returns null when no such children are found, which differs from the non-Try version, so
        // callers should not treat null and empty as the same.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectArrayFromElement(propertyName, 
                                     defaultPrefix ?? "ns",
                                     nsmgr,
                                     GetAddTransactionNotificationMessageFromElement);
    }


    }

        #endregion

    #endregion
}
