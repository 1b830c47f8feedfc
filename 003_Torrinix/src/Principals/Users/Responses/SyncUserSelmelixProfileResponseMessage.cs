/*
 * Response record for a sync-user profile request whose result is an
 * ISyncUserSelmelixProfileResponse, laid out like the other ResponseMessage subtypes. The parsing
 * constructors read "result" from JSON or XML first and pass it, with the source, to the base
 * constructor. ForException builds an error response, and ToJson, ToXmlAsync and the "_t" Type
 * value cover output in both formats.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

using System.Text;
using System.Threading.Tasks;
using System;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Principals.Users.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SyncUserSelmelixProfileResponseMessage")]
public sealed record SyncUserSelmelixProfileResponseMessage : ResponseMessage<ISyncUserSelmelixProfileResponse>, ISyncUserSelmelixProfileResponseMessage
{
   /// <summary>
   /// Returning this exact type stops record equality from matching a different subtype of the same
   /// base.
   /// </summary>
   protected override Type EqualityContract
   {
      get { return typeof(SyncUserSelmelixProfileResponseMessage); }
   }


   private SyncUserSelmelixProfileResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error)
   {

   }

   public static SyncUserSelmelixProfileResponseMessage ForException(RequestMessage request, RequestException e)
   {
      return new SyncUserSelmelixProfileResponseMessage(request, e);
   }


   /// <summary>
   /// TryGetSyncUserSelmelixProfileResponse may give null for a missing "result". The ! only
   /// silences the nullable warning, so that null reaches the base constructor.
   /// </summary>
   internal SyncUserSelmelixProfileResponseMessage(JsonElement json)
      : base(SyncUserSelmelixProfileResponseJsonSerializer.TryGetSyncUserSelmelixProfileResponse(json, "result")!, json)
   {
   }



   /// <summary>
   /// The result is looked up with defaultPrefix, which also goes to the base reader.
   /// </summary>
   internal SyncUserSelmelixProfileResponseMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
      : base(SyncUserSelmelixProfileResponseXmlSerializer.TryGetSyncUserSelmelixProfileResponseFromElement(xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
   {
   }

   public override void ToJson(Utf8JsonWriter writer)
   {
      base.ToJson(writer);
   }

   public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
   {
      // The element name and namespace match the XmlType attribute on the record. Attributes must
      // be written before the child elements that follow them.
      await writer.WriteStartElementAsync(null, "SyncUserSelmelixProfileResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   [JsonPropertyName("_t")]
   [XmlElement("_t")]
   public override string Type =>
      "Principals/Users/Responses/SyncUserSelmelixProfile";



   public override string ToString()
   {
      var text = new StringBuilder();
      text.Append("SyncUserSelmelixProfileResponseMessage");
      text.Append(" { ");
      // With nothing printed the result is "SyncUserSelmelixProfileResponseMessage { }". Otherwise
      // the text from PrintMembers is followed by one space before the brace.
      if (PrintMembers(text))
         text.Append(' ');
      text.Append('}');
      return text.ToString();
   }

   protected override bool PrintMembers(StringBuilder builder)
   {
      return base.PrintMembers(builder);
   }

   public override int GetHashCode()
   {
      return base.GetHashCode();
   }

   public bool Equals(SyncUserSelmelixProfileResponseMessage? other)
   {
      // A call on the same instance returns true without reaching the base. The cast selects the
      // base record's typed Equals.
      return ReferenceEquals(this, other) || base.Equals((ResponseMessage<ISyncUserSelmelixProfileResponse>?)other);
   }


   /// <summary>
   /// Copy constructor for with-expressions, kept private since the record is sealed.
   /// </summary>
   private SyncUserSelmelixProfileResponseMessage(SyncUserSelmelixProfileResponseMessage original)
      : base(original)
   {
   }
}
