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
    /// Extensions for serializing Position objects from XmlElements.
    /// </summary>
    public static class PositionXmlSerializer
    {
        /// <summary>
        /// Create an Position object instance from the XmlElement.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Position GetPositionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new Torrinix.GeoEncoding.Azure.Position(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
        }

        /// <summary>
        /// Create an Position object instance from the XmlElement child element.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static Position GetPositionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPositionFromElement);
         }

        /// <summary>
        /// Try to create an Position object instance from the XmlElement child element.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static Position TryGetPositionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPositionFromElement);
         }

        /// <summary>
        /// Create a nullable collection of Position object instances from the XmlElement child nodes.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<Position> GetPositionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPositionFromElement);
         }

        /// <summary>
        /// Try to create a nullable collection of Position object instances from the XmlElement child nodes.
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="propertyName"></param>
        /// <param name="defaultPrefix"></param>
        /// <param name="nsmgr"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<Position> TryGetPositionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
         {
             return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetPositionFromElement);
        }
    }

}
