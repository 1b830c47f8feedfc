using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// Extensions for serializing AzureMapResponse objects from XmlElements.
    /// </summary>
    public static class AzureMapResponseXmlSerializer
    {
        /// <summary>
        /// Create an AzureMapResponse object instance from the XmlElement.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AzureMapResponse GetAzureMapResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new Torrinix.GeoEncoding.Azure.AzureMapResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        /// <summary>
        /// Create an AzureMapResponse object instance from the XmlElement child element.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static AzureMapResponse GetAzureMapResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapResponseFromElement);
         }

        /// <summary>
        /// Try to create an AzureMapResponse object instance from the XmlElement child element.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static AzureMapResponse TryGetAzureMapResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapResponseFromElement);
         }

        /// <summary>
        /// Create a nullable collection of AzureMapResponse object instances from the XmlElement child nodes.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<AzureMapResponse> GetAzureMapResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapResponseFromElement);
         }

        /// <summary>
        /// Try to create a nullable collection of AzureMapResponse object instances from the XmlElement child nodes.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<AzureMapResponse> TryGetAzureMapResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAzureMapResponseFromElement);
        }
    }

}
