/*
 * Represents the notification sent to a target actor after a reset-weather-provider request has
 * been answered. It joins the request, its response and the target actor id in the
 * NotificationMessage base. Instances come from that triple or from JSON or XML, and every
 * constructor passes its input straight to the base. Apart from the XML element name and the "_rt"
 * request type, output and equality are left to the base.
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
    [XmlType("ResetWeatherProviderNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record ResetWeatherProviderNotificationMessage : NotificationMessage, IEquatable<ResetWeatherProviderNotificationMessage>
    {
        /// <summary>
        /// Returning this exact type keeps record equality from matching notifications of other
        /// types whose base fields are equal.
        /// </summary>
        protected override Type EqualityContract
        {
            get => typeof(ResetWeatherProviderNotificationMessage);
        }

        /// <summary>
        /// Accepts only a reset-weather-provider request, so the request type and the fixed
        /// RequestType below stay consistent.
        /// </summary>
        public ResetWeatherProviderNotificationMessage( IResetWeatherProviderRequestMessage request, IResponseMessage response, Guid targetActorId ) : base( request, response, targetActorId )
        {
        }

        /// <summary>
        /// No fields of its own, so the whole element goes to the base.
        /// </summary>
        internal ResetWeatherProviderNotificationMessage( JsonElement json ) : base( json )
        {
        }

        internal ResetWeatherProviderNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) : base( xmlElement, defaultPrefix, nsmgr )
        {
        }

        public override void ToJson( Utf8JsonWriter writer )
        {
            base.ToJson( writer );
        }

        /// <summary>
        /// The start element comes first, then attributes while the tag is still open, then child
        /// elements, then the end element; XmlWriter rejects attributes after child content.
        /// </summary>
        public override async ValueTask ToXmlAsync( XmlWriter writer )
        {
            await writer.WriteStartElementAsync( null, "ResetWeatherProviderNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
            await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
            await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Stored under "_rt" in JSON and XML, naming the path of the request this notification
        /// reports on.
        /// </summary>
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType
        {
            get => @"Actors/Weather/WeatherProvider/Requests/ResetWeatherProvider";
        }

        /// <summary>
        /// Gives "ResetWeatherProviderNotificationMessage { A = 1 }" when PrintMembers writes a
        /// member, otherwise "ResetWeatherProviderNotificationMessage { }".
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append( "ResetWeatherProviderNotificationMessage" );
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

        /// <summary>
        /// The same instance short-circuits to true; null and every other case go to the base
        /// comparison.
        /// </summary>
        public bool Equals(ResetWeatherProviderNotificationMessage? other)
        {
            return ( ReferenceEquals(this,other) ) || base.Equals(other);
        }

        /// <summary>
        /// Copy constructor for with-expressions, private since the record is sealed.
        /// </summary>
        private ResetWeatherProviderNotificationMessage(ResetWeatherProviderNotificationMessage original) : base(original)
        {
        }
    }
}
