using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


namespace Torrinix.GeoEncoding.Azure
{
    /// <summary>
    /// A class representing the Position complex type.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Position")]
    public sealed record Position : IPosition
    {
        #region Construction

        /// <summary>
        /// Create a new instance of the Position type.
        /// </summary>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        public Position(double? latitude = default, double? longitude = default)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Internal constructor for building instances of this type from Json data.
        /// Deserialization constructors are internal so that they can be called from
        /// generated code but are not visible publicly (or to user code).
        /// </summary>
        internal Position(JsonElement json)
        {
            Latitude = json.TryGetDouble("lat");
            Longitude = json.TryGetDouble("lon");
        }

        /// <summary>
        /// Internal constructor for building instances of this type from Xml data.
        /// Deserialization constructors are internal so that they can be called from
        /// generated code but are not visible publicly (or to user code).
        /// </summary>
         internal Position(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
         {
             Latitude = xmlElement.TryGetDoubleFromElement("lat", defaultPrefix, nsmgr);
             Longitude = xmlElement.TryGetDoubleFromElement("lon", defaultPrefix, nsmgr);
         }
        #endregion Construction
        #region Properties
        [System.Text.Json.Serialization.JsonPropertyName("lat")]
        [System.Xml.Serialization.XmlElement("lat")]
        public double? Latitude { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("lon")]
        [System.Xml.Serialization.XmlElement("lon")]
        public double? Longitude { get; init; }
        #endregion Properties
        #region Serialization
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.SafeWriteDouble("lat", Latitude);
            writer.SafeWriteDouble("lon", Longitude);
        }

        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "Position", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteDoubleToElementAsync("lat", null, null, Latitude).ConfigureAwait(false);
            await writer.SafeWriteDoubleToElementAsync("lon", null, null, Longitude).ConfigureAwait(false);
        }
        #endregion Serialization
    }

}
