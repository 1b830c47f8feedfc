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
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// Extensions for serializing Position objects from Json.
    /// </summary>
    public static class PositionJsonSerializer
    {
        /// <summary>
        /// Create an instance of the Position object from the Json element.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Position GetPosition(this JsonElement element)
        {
            return new Torrinix.GeoEncoding.Azure.Position(element);
        }
        /// <summary>
        /// Return the Json property as an instance of the Position object.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static Position GetPosition(this JsonElement element, string propertyName)
         {
             return element.GetObject(propertyName, static a => a.GetPosition());
         }
        /// <summary>
        /// Try to return the Json property as an instance of the Position object.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static Position TryGetPosition(this JsonElement element, string propertyName)
         {
             return element.TryGetObject(propertyName, static a => a.GetPosition());
         }
        /// <summary>
        /// Return the Json element as a nullable array of Position object instances.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<Position> GetPositionArray(this JsonElement element)
         {
             return element.GetObjectArray(static a => a.GetPosition());
         }

        /// <summary>
        /// Return the Json element property as a nullable array of Position object instances.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<Position> GetPositionArray(this JsonElement element, string propertyName)
         {
             return element.GetObjectArray(propertyName, static a => a.GetPosition());
         }

        /// <summary>
        /// Try to return the Json element property as a nullable array of Position object instances.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.AggressiveInlining)]
         public static IReadOnlyList<Position> TryGetPositionArray(this JsonElement element, string propertyName)
         {
             return element.TryGetObjectArray(propertyName, static a => a.GetPosition());
         }
    }

}
