/*
 * Holds one charging schedule period and moves it between objects, JSON and XML: a limit, a start
 * period and two optional phase settings. Instances come from the public constructor or from the
 * internal JSON and XML constructors, which the serializer extension classes call. ToJson and
 * WriteXmlElementsAsync write the same four values back in the same order. Properties have only
 * init setters, so a changed period is made with a record with-expression rather than by mutation.
 */
namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

[XmlType ( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ChargingSchedulePeriod" )]
public sealed record ChargingSchedulePeriod : IChargingSchedulePeriod, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Only limit and startPeriod are required; for example new ChargingSchedulePeriod(16m, 0)
    /// leaves NumberPhases and PhaseToUse null.
    /// </summary>
    public ChargingSchedulePeriod ( decimal limit, int startPeriod, int? numberPhases = null, int? phaseToUse = null )
    {
        Limit = limit;
        NumberPhases = numberPhases;
        PhaseToUse = phaseToUse;
        StartPeriod = startPeriod;
    }

   internal ChargingSchedulePeriod ( JsonElement json )
   {
       // limit and startPeriod are read with non-Try getters, while the two phase fields use Try
       // getters whose nullable results fit the nullable properties.
       Limit = json.GetDecimal( "limit" );
       NumberPhases = json.TryGetInt32( "numberPhases" );
       PhaseToUse = json.TryGetInt32( "phaseToUse" );
       StartPeriod = json.GetInt32( "startPeriod" );
   }

   internal ChargingSchedulePeriod ( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
   {
       // Mirrors the JSON constructor, looking up each child element through defaultPrefix and
       // nsmgr, which ChargingSchedulePeriodXmlSerializer resolves before calling.
       Limit = xmlElement.GetDecimalFromElement( "limit", defaultPrefix, nsmgr );
       NumberPhases = xmlElement.TryGetInt32FromElement( "numberPhases", defaultPrefix, nsmgr );
       PhaseToUse = xmlElement.TryGetInt32FromElement( "phaseToUse", defaultPrefix, nsmgr );
       StartPeriod = xmlElement.GetInt32FromElement( "startPeriod", defaultPrefix, nsmgr );
   }

   public void ToJson ( Utf8JsonWriter writer )
   {
       // Property names match the JsonPropertyName attributes below, so this output reads back
       // through the JsonElement constructor; the nullable fields go through SafeWriteInt32, which
       // takes an int?.
       writer.WriteDecimal(    "limit", Limit     );
       writer.SafeWriteInt32(  "numberPhases", NumberPhases );
       writer.SafeWriteInt32(  "phaseToUse", PhaseToUse );
       writer.WriteInt32( "startPeriod", StartPeriod );
   }

   public async ValueTask ToXmlAsync ( XmlWriter writer )
   {
       // Uses the same element name and namespace as the XmlType attribute; XmlWriter only accepts
       // attributes before any child content, which is why attributes are written before elements.
       await writer.WriteStartElementAsync ( prefix: null, localName: "ChargingSchedulePeriod", ns: "urn:ieee:std:2030.5:ns" ).ConfigureAwait ( false );
       await WriteXmlAttributesAsync ( writer ).ConfigureAwait ( false );
       await WriteXmlElementsAsync   ( writer ).ConfigureAwait ( false );
       await writer.WriteEndElementAsync ( ).ConfigureAwait ( false );
   }

   public ValueTask WriteXmlAttributesAsync ( XmlWriter writer )
   {
       // Returns a completed ValueTask, so this type writes no attributes.
       return default;
   }

   public async ValueTask WriteXmlElementsAsync ( XmlWriter writer )
   {
       // Child order matches the JSON writer: limit, numberPhases, phaseToUse, startPeriod.
       await writer.WriteDecimalToElementAsync(    "limit", null, null, Limit     ).ConfigureAwait ( false );
       await writer.SafeWriteInt32ToElementAsync(  "numberPhases", null, null, NumberPhases ).ConfigureAwait ( false );
       await writer.SafeWriteInt32ToElementAsync(  "phaseToUse", null, null, PhaseToUse ).ConfigureAwait ( false );
       await writer.WriteInt32ToElementAsync( "startPeriod", null, null, StartPeriod ).ConfigureAwait ( false );
   }


   [JsonPropertyName ( "limit" )]
   [XmlElement       ( "limit" )]
   public      decimal Limit { get; init; }

   [JsonPropertyName ( "numberPhases" )]
   [XmlElement       ( "numberPhases" )]
   public      int? NumberPhases { get; init; }

   [JsonPropertyName ( "phaseToUse" )]
   [XmlElement       ( "phaseToUse" )]
   public      int? PhaseToUse { get; init; }

   [JsonPropertyName ( "startPeriod" )]
   [XmlElement       ( "startPeriod" )]
   public      int StartPeriod { get; init; }
}
