/*
 * Represents the actor request that asks a weather provider to add a weather station. It carries
 * an IAddWeatherStationRequest payload along with the correlation, actor id and optional source
 * that RequestMessage handles. It can be built directly or rebuilt from JSON or XML; both paths
 * read the payload from a "request" member and hand the rest to the base. Writing out defers to
 * the base apart from the XML element name and the "_t" discriminator.
 */
#pragma warning disable

using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Graph;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
	[XmlType(TypeName="AddWeatherStationRequestMessage",Namespace="urn:ieee:std:2030.5:ns")]
    public sealed record AddWeatherStationRequestMessage : RequestMessage<IAddWeatherStationRequest>, IAddWeatherStationRequestMessage , IEquatable<AddWeatherStationRequestMessage>
    {
        /// <summary>
        /// Returning this exact type means record equality only matches other
        /// AddWeatherStationRequestMessage instances, never another record with equal base fields.
        /// </summary>
        protected override Type EqualityContract
        {
            get => typeof(AddWeatherStationRequestMessage);
        }

        public  AddWeatherStationRequestMessage(IMessage correlation, Guid actorId, IAddWeatherStationRequest request, RequestSource? source = null) : base(correlation, actorId, request, source)
        {
        }

        /// <summary>
        /// The payload is read from the "request" property and passed to the base constructor
        /// together with the whole element.
        /// </summary>
        internal AddWeatherStationRequestMessage( JsonElement json ) : base( AddWeatherStationRequestJsonSerializer.GetAddWeatherStationRequest(json, "request"), json )
        {
        }

        /// <summary>
        /// The payload comes from the "request" child with an empty prefix, while the base reads
        /// its fields with the caller's prefix and namespace manager.
        /// </summary>
        internal AddWeatherStationRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement.GetAddWeatherStationRequestFromElement( "request", "", nsmgr ), xmlElement, defaultPrefix, nsmgr )
        {
        }

        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        /// <summary>
        /// Attributes go before child elements because XmlWriter only accepts attributes while the
        /// start tag is still open.
        /// </summary>
        public override  async ValueTask ToXmlAsync( XmlWriter writer )
        {
            await writer.WriteStartElementAsync( null, "AddWeatherStationRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
            await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
            await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        [JsonPropertyName("_t")]
        [XmlElement("_t")]
        public override string Type
        {
            get => @"Actors/Weather/WeatherProvider/Requests/AddWeatherStation";
        }

        /// <summary>
        /// Pairs this request with its response and the actor that should be told about it.
        /// </summary>
        protected internal override NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
        {
            return new AddWeatherStationNotificationMessage(this, response, targetActorId );
        }

        /// <summary>
        /// Yields "AddWeatherStationRequestMessage { A = 1 }" when PrintMembers writes a member and
        /// "AddWeatherStationRequestMessage { }" when it writes none.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append( "AddWeatherStationRequestMessage" );
            builder.Append( " { " );
            if ( PrintMembers( builder ) )
                builder.Append( ' ' );
            builder.Append( '}' );
            return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool Equals(AddWeatherStationRequestMessage? other)
        {
            return ( ReferenceEquals(this,other) ) || base.Equals(other);
        }

        /// <summary>
        /// Copy constructor used by record with-expressions; it can be private because the record
        /// is sealed.
        /// </summary>
        private AddWeatherStationRequestMessage(AddWeatherStationRequestMessage original) : base(original)
        {
        }
    }
}
