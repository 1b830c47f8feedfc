using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using Torrinix.Graph;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
[XmlType( TypeName=@"ChargingStation", Namespace=@"urn:ieee:std:2030.5:ns" )]
public sealed record ChargingStation : IChargingStation, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
        public ChargingStation(string model,
               string vendorName,
               string? firmwareVersion = null,
               string? serialNumber = null)
        {
            this.FirmwareVersion = firmwareVersion;
            Model = model;
            SerialNumber = serialNumber;
            VendorName = vendorName;
        }
        internal ChargingStation(JsonElement json)
        {
            this.FirmwareVersion = json.TryGetString( @"firmwareVersion");
            Model = json.GetString( @"model");
            SerialNumber = json.TryGetString( @"serialNumber");
            VendorName = json.GetString( @"vendorName");
        }
        internal ChargingStation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            this.FirmwareVersion = xmlElement.TryGetStringFromElement( @"firmwareVersion", defaultPrefix, nsmgr);
            Model = xmlElement.GetStringFromElement( @"model", defaultPrefix, nsmgr);
            SerialNumber = xmlElement.TryGetStringFromElement( @"serialNumber", defaultPrefix, nsmgr);
            VendorName = xmlElement.GetStringFromElement( @"vendorName", defaultPrefix, nsmgr);
        }
/// <summary>
///  The firmware version of the Charging Station.
///  length <= 50
/// </summary>
/// <remarks>Optional: <c>true</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("firmwareVersion")]
            [XmlElement(@"firmwareVersion")]
            public string? FirmwareVersion { get; init; }
/// <summary>
///  Model of the ChargePoint
/// </summary>
/// <remarks>Optional: <c>false</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("model")]
            [XmlElement(@"model", IsNullable=false)]
            public string Model { get; init; }
/// <summary>
///  Serial number of the Charging Station.
///  length <= 25
/// </summary>
/// <remarks>Optional: <c>true</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("serialNumber")]
            [XmlElement(@"serialNumber")]
            public string? SerialNumber { get; init; }
/// <summary>
///  Identifies the vendor (not necessarily in a unique manner).
///  length <= 50
/// </summary>
/// <remarks>Optional: <c>false</c></remarks>
//Property-SchemaProperty
            [JsonPropertyName("vendorName")]
            [XmlElement(@"vendorName", IsNullable=false)]
            public string VendorName { get; init; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(@"ChargingStation");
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
                builder.Append(@"FirmwareVersion = ");
                builder.Append(this.FirmwareVersion);
                builder.Append(@", ");
                builder.Append(@"Model = ");
                builder.Append(this.Model);
                builder.Append(@", ");
                builder.Append(@"SerialNumber = ");
                builder.Append(this.SerialNumber);
                builder.Append(@", ");
                builder.Append(@"VendorName = ");
                builder.Append(this.VendorName);
            return true;
        }

        public void ToJson(Utf8JsonWriter writer)
        {
	                writer.SafeWriteString(@"firmwareVersion", this.FirmwareVersion);
	                writer.WriteString(@"model", this.Model);
	                writer.SafeWriteString(@"serialNumber", this.SerialNumber);
	                writer.WriteString(@"vendorName", this.VendorName);
                                }
       public async ValueTask ToXmlAsync(XmlWriter writer)
	               {
		       await writer.WriteStartElementAsync( null, @"ChargingStation", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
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
		await writer.SafeWriteStringToElementAsync(@"firmwareVersion", default,default,this.FirmwareVersion).ConfigureAwait(false);
		await writer.WriteStringToElementAsync(@"model", default,default,this.Model).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync(@"serialNumber", default,default,this.SerialNumber).ConfigureAwait(false);
		await writer.WriteStringToElementAsync(@"vendorName", default,default,this.VendorName).ConfigureAwait(false);
		}
	}
    public static class ChargingStationJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation GetChargingStation(this JsonElement element) => new ChargingStation(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation GetChargingStation(this JsonElement element, string propertyName)
                => element.GetObject( propertyName, GetChargingStation );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation? TryGetChargingStation(this JsonElement element, string propertyName)
                => element.TryGetObject( propertyName, GetChargingStation );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingStation> GetChargingStationArray(this JsonElement element)
                => element.GetObjectArray( GetChargingStation );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingStation> GetChargingStationArray(this JsonElement element, string propertyName)
                => element.GetObjectArray( propertyName, GetChargingStation );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingStation>? TryGetChargingStationArray(this JsonElement element, string propertyName)
                => element.TryGetObjectArray( propertyName, GetChargingStation );
    }
    public static class ChargingStationXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation GetChargingStationFromElement(this XmlElement xmlElement,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => new ChargingStation(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation GetChargingStationFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetChargingStationFromElement );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ChargingStation? TryGetChargingStationFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetChargingStationFromElement );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingStation> GetChargingStationArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetChargingStationFromElement );

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ChargingStation>? TryGetChargingStationArrayFromElement(this XmlElement xmlElement, string propertyName,
                                                      string? defaultPrefix = null,
                                                      XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                                                                                             defaultPrefix ?? "ns",
                                                                                                                             nsmgr ?? xmlElement.DefaultNamespaceManager(),
                                                                                                                             GetChargingStationFromElement );
    }
