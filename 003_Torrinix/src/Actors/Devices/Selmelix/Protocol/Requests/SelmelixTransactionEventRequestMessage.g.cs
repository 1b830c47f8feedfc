#nullable enable

using Torrinix.Actors.Devices.Selmelix.Protocol.Requests;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;


namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
    public static class SelmelixTransactionEventRequestMessageJsonSerializer
    {
        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage GetSelmelixTransactionEventRequestMessage(this JsonElement element)
        {
            return new SelmelixTransactionEventRequestMessage(element);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage GetSelmelixTransactionEventRequestMessage(this JsonElement element, string propertyName) 
        {
            return element.GetObject(propertyName, static (element) => element.GetSelmelixTransactionEventRequestMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage TryGetSelmelixTransactionEventRequestMessage(this JsonElement element, string propertyName) 
        {
            return element.TryGetObject(propertyName, static (element) => element.GetSelmelixTransactionEventRequestMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequestMessage> GetSelmelixTransactionEventRequestMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(static (element) => element.GetSelmelixTransactionEventRequestMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequestMessage> GetSelmelixTransactionEventRequestMessageArray(this JsonElement element, string propertyName) 
        {
            return element.GetObjectArray(propertyName, static (element) => element.GetSelmelixTransactionEventRequestMessage());
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> aray deserializer.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequestMessage> TryGetSelmelixTransactionEventRequestMessageArray(this JsonElement element, string propertyName) 
        {
            return element.TryGetObjectArray(propertyName, static (element) => element.GetSelmelixTransactionEventRequestMessage());
        }
    }

    public static class SelmelixTransactionEventRequestMessageXmlSerializer
    {
        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage GetSelmelixTransactionEventRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new SelmelixTransactionEventRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage GetSelmelixTransactionEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventRequestMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixTransactionEventRequestMessage TryGetSelmelixTransactionEventRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventRequestMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> aray deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequestMessage> GetSelmelixTransactionEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventRequestMessageFromElement);
        }

        /// <summary>
        /// <see cref="SelmelixTransactionEventRequestMessage"/> aray deserializer.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixTransactionEventRequestMessage> TryGetSelmelixTransactionEventRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixTransactionEventRequestMessageFromElement);
        }
    }
}
