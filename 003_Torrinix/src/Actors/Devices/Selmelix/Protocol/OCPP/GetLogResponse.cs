using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
[XmlType( TypeName=@"GetLogResponse", Namespace=@"urn:ieee:std:2030.5:ns" )]
public sealed record GetLogResponse : IGetLogResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
        public GetLogResponse(LogStatus status,
               string? filename = null)
        {
            Filename = filename;
            Status = status;
        }
        internal GetLogResponse(JsonElement json)
        {
            Filename = json.TryGetString( @"filename");
            Status = json.GetLogStatus( @"status");
        }
        internal GetLogResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            Filename = xmlElement.TryGetStringFromElement( @"filename", defaultPrefix, nsmgr);
            Status = xmlElement.GetLogStatusFromElement( @"status", @"", nsmgr);
        }
/// <summary>
///  length <= 255
/// </summary>
/// <remarks>Optional: <c>true</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("filename")]
            [XmlElement(@"filename")]
            public string? Filename { get; init; }
/// <remarks>Optional: <c>false</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("status")]
            [XmlElement(@"status", IsNullable=false)]
            public LogStatus Status { get; init; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(@"GetLogResponse");
            builder.Append(@" { ");
            if (PrintMembers(builder))
                builder.Append(' ');
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
#if NETCOREAPP3_0_OR_GREATER
            RuntimeHelpers.EnsureSufficientExecutionStack();
#endif
                builder.Append(@"Filename = ");
                builder.Append(this.Filename);
                builder.Append(@", ");
                builder.Append(@"Status = ");
                builder.Append(this.Status.ToString());
            return true;
        }

        public void ToJson(Utf8JsonWriter writer)
        {
	                writer.SafeWriteString(@"filename", this.Filename);
	                writer.WriteStringEnum(@"status", this.Status);
                                }
       public async ValueTask ToXmlAsync(XmlWriter writer)
	               {
		       await writer.WriteStartElementAsync( null, @"GetLogResponse", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		       await this.WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
		       await this.WriteXmlElementsAsync( writer ).ConfigureAwait(false);
		       await writer.WriteEndElementAsync( ).ConfigureAwait(false);
	               }
		public ValueTask WriteXmlAttributesAsync (XmlWriter writer)
		{
		return default;
		}
		public async ValueTask WriteXmlElementsAsync (XmlWriter writer)
		{
		await writer.SafeWriteStringToElementAsync(@"filename", default,default,this.Filename).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync(@"status", default,default,this.Status).ConfigureAwait(false);
		}
	}
