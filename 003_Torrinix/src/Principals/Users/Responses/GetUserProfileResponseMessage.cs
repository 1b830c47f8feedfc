/*
 * Response record for a get-user-profile request, carrying an IUserProfile result on top of
 * ResponseMessage. It is built either from an error through ForException, or from parsed JSON or
 * XML. In the parsed case the "result" member is read first and handed, together with the whole
 * source, to the base constructor for the shared fields. Output goes through base.ToJson and
 * ToXmlAsync, and Type supplies the "_t" discriminator for both formats.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

using System.Text.Json;
using System.Text.Json.Serialization;

using System.Text;
using System.Threading.Tasks;

using Torrinix.Graph;
using Torrinix.Messaging;


namespace Torrinix.Principals.Users.Responses;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetUserProfileResponseMessage")]
public sealed record GetUserProfileResponseMessage : ResponseMessage<IUserProfile>, IGetUserProfileResponseMessage
{
   public override void ToJson(Utf8JsonWriter writer)
   {
      base.ToJson(writer);
   }

   /// <summary>
   /// Pinning EqualityContract to this exact type stops record equality from matching another
   /// ResponseMessage&lt;IUserProfile&gt; subtype that holds the same data.
   /// </summary>
   protected override Type EqualityContract
   {
      get { return typeof(GetUserProfileResponseMessage); }
   }

   private GetUserProfileResponseMessage(IRequestMessage request, RequestException error)
      : base(request, error)
   {

   }

   /// <summary>
   /// Takes a concrete RequestMessage and hands it to the private constructor's IRequestMessage
   /// parameter.
   /// </summary>
   public static GetUserProfileResponseMessage ForException(RequestMessage request, RequestException e)
   {
      return new GetUserProfileResponseMessage(request, e);
   }


   /// <summary>
   /// The ! operator only silences the nullable warning, so a missing "result" reaches the base
   /// constructor as null rather than failing here.
   /// </summary>
   internal GetUserProfileResponseMessage(JsonElement json)
      : base(UserProfileJsonSerializer.TryGetUserProfile(json, "result")!, json)
   {
   }



   /// <summary>
   /// The result element is looked up with defaultPrefix, the same prefix that is passed to the
   /// base reader.
   /// </summary>
   internal GetUserProfileResponseMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
      : base(UserProfileXmlSerializer.TryGetUserProfileFromElement(xmlElement, "result", defaultPrefix, nsmgr)!, xmlElement, defaultPrefix, nsmgr)
   {
   }


   public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
   {
      await writer.WriteStartElementAsync(null, "GetUserProfileResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // Attributes go out before child elements because XmlWriter rejects an attribute once
      // element content has started.
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
   }

   [JsonPropertyName("_t")]
   [XmlElement("_t")]
   public override string Type =>
      "Principals/Users/Responses/GetUserProfile";



   public override string ToString()
   {
      var text = new StringBuilder();
      text.Append("GetUserProfileResponseMessage");
      text.Append(" { ");
      // PrintMembers returns true only if it wrote something, and a space then pads the closing
      // brace. Printed members give "GetUserProfileResponseMessage { X = 1 }"; with none the
      // result is "GetUserProfileResponseMessage { }".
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

   public bool Equals(GetUserProfileResponseMessage? other)
   {
      return ReferenceEquals(this, other) || base.Equals((ResponseMessage<IUserProfile>?)other);
   }


   /// <summary>
   /// Copy constructor for with-expressions; it can stay private because the record is sealed.
   /// </summary>
   private GetUserProfileResponseMessage(GetUserProfileResponseMessage original)
      : base(original)
   {
   }
}
