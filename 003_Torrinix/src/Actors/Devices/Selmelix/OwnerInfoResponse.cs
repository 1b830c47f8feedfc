/*
 * Holds owner and device contact details as an immutable record of seven nullable fields: three
 * Guid identifiers and four strings. Values enter through the public constructor, a JSON
 * constructor or an XML constructor, and leave through ToJson or ToXmlAsync. Every path uses the
 * same lower-camel-case names in the same order, so the readers and writers stay in step. The
 * record's ToString, Equals, GetHashCode and copy constructor are written out over the same seven
 * fields. Two static classes expose the internal constructors as JsonElement and XmlElement
 * extension methods; the XML ones fill in a default "ns" prefix and namespace manager.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix
{
    /// <summary>
    /// Provides additional information about an Owner
    /// </summary>

    [XmlType(TypeName = "OwnerInfoResponse", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record OwnerInfoResponse : IOwnerInfoResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        [JsonPropertyName("contactId"), XmlElement("contactId")]
        public Guid? ContactId { get; init; }
        [JsonPropertyName("deviceAddressId"), XmlElement("deviceAddressId")]
        public Guid? DeviceAddressId { get; init; }
        [JsonPropertyName("deviceColor"), XmlElement("deviceColor")]
        public string? DeviceColor { get; init; }
        [JsonPropertyName("deviceProductId"), XmlElement("deviceProductId")]
        public Guid? DeviceProductId { get; init; }
        [JsonPropertyName("email"), XmlElement("email")]
        public string? Email { get; init; }
        [JsonPropertyName("name"), XmlElement("name")]
        public string? Name { get; init; }
        [JsonPropertyName("phoneNumber"), XmlElement("phoneNumber")]
        public string? PhoneNumber { get; init; }
        /// <summary>
        /// Every parameter defaults to null, so new OwnerInfoResponse() is an instance with all
        /// seven fields null, and named arguments can set any subset.
        /// </summary>
        public OwnerInfoResponse(Guid? contactId=null, Guid? deviceAddressId=null, string? deviceColor=null, Guid? deviceProductId=null, string? email=null, string? name=null, string? phoneNumber=null)
        {
            ContactId = contactId;
            DeviceAddressId = deviceAddressId;
            DeviceColor = deviceColor;
            DeviceProductId = deviceProductId;
            Email = email;
            Name = name;
            PhoneNumber = phoneNumber;
        }
        /// <summary>
        /// Reads the same seven keys that ToJson writes; the three identifiers go through the Guid
        /// reader and the other four through the string reader.
        /// </summary>
        internal OwnerInfoResponse(JsonElement json)
        {
            ContactId = json.TryGetGuid("contactId");
            DeviceAddressId = json.TryGetGuid("deviceAddressId");
            DeviceColor = json.TryGetString("deviceColor");
            DeviceProductId = json.TryGetGuid("deviceProductId");
            Email = json.TryGetString("email");
            Name = json.TryGetString("name");
            PhoneNumber = json.TryGetString("phoneNumber");
        }
        /// <summary>
        /// Each child element is looked up with the given prefix and namespace manager; through the
        /// static XML helpers these default to "ns" and a manager for the 2030.5 namespace.
        /// </summary>
        internal OwnerInfoResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            ContactId = xmlElement.TryGetGuidFromElement("contactId", defaultPrefix, nsmgr);
            DeviceAddressId = xmlElement.TryGetGuidFromElement("deviceAddressId", defaultPrefix, nsmgr);
            DeviceColor = xmlElement.TryGetStringFromElement("deviceColor", defaultPrefix, nsmgr);
            DeviceProductId = xmlElement.TryGetGuidFromElement("deviceProductId", defaultPrefix, nsmgr);
            Email = xmlElement.TryGetStringFromElement("email", defaultPrefix, nsmgr);
            Name = xmlElement.TryGetStringFromElement("name", defaultPrefix, nsmgr);
            PhoneNumber = xmlElement.TryGetStringFromElement("phoneNumber", defaultPrefix, nsmgr);
        }
        /// <summary>
        /// Writes only property entries and opens no object itself, so the caller must write the
        /// surrounding start and end of the JSON object.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.SafeWriteGuid("contactId", ContactId);
            writer.SafeWriteGuid("deviceAddressId", DeviceAddressId);
            writer.SafeWriteString("deviceColor", DeviceColor);
            writer.SafeWriteGuid("deviceProductId", DeviceProductId);
            writer.SafeWriteString("email", Email);
            writer.SafeWriteString("name", Name);
            writer.SafeWriteString("phoneNumber", PhoneNumber);
        }
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            // The element name and namespace are fixed here; the attribute step runs before the
            // element step because XmlWriter accepts attributes only while the start tag is open.
            await writer.WriteStartElementAsync(null, "OwnerInfoResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <summary>
        /// Returns a completed ValueTask without writing anything, because this type declares no
        /// XML attributes.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }
        /// <summary>
        /// Child elements are written in declaration order with null prefix and namespace, leaving
        /// their qualification to the helper and the writer's scope.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.SafeWriteGuidToElementAsync("contactId", null, null, ContactId).ConfigureAwait(false);
            await writer.SafeWriteGuidToElementAsync("deviceAddressId", null, null, DeviceAddressId).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("deviceColor", null, null, DeviceColor).ConfigureAwait(false);
            await writer.SafeWriteGuidToElementAsync("deviceProductId", null, null, DeviceProductId).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("email", null, null, Email).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("name", null, null, Name).ConfigureAwait(false);
            await writer.SafeWriteStringToElementAsync("phoneNumber", null, null, PhoneNumber).ConfigureAwait(false);
        }
        /// <summary>
        /// PrintMembers here always returns true, so the space before the closing brace is always
        /// added. For new OwnerInfoResponse(name: "A") the result is "OwnerInfoResponse { ContactId
        /// = , DeviceAddressId = , DeviceColor = , DeviceProductId = , Email = , Name = A,
        /// PhoneNumber =  }", because a null Guid? and a null string both append nothing.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("OwnerInfoResponse");
            stringBuilder.Append(" { ");
            if (PrintMembers(stringBuilder))
                stringBuilder.Append(' ');
            stringBuilder.Append('}');
            return stringBuilder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the remaining stack is too small,
            // rather than letting deep printing overflow the stack.
            RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("ContactId = ");
            builder.Append(ContactId.ToString());
            builder.Append(", DeviceAddressId = ");
            builder.Append(DeviceAddressId.ToString());
            builder.Append(", DeviceColor = ");
            builder.Append(DeviceColor);
            builder.Append(", DeviceProductId = ");
            builder.Append(DeviceProductId.ToString());
            builder.Append(", Email = ");
            builder.Append(Email);
            builder.Append(", Name = ");
            builder.Append(Name);
            builder.Append(", PhoneNumber = ");
            builder.Append(PhoneNumber);
            return true;
        }
        /// <summary>
        /// Starts from the hash of EqualityContract, then, for each of the seven fields in
        /// declaration order, multiplies the running value by -1521134295 and adds that field's
        /// hash. A null field contributes 0, and the fields are the same ones Equals compares, so
        /// equal instances give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(ContactId)) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(DeviceAddressId)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(DeviceColor)) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(DeviceProductId)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Email)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(Name)) * -1521134295 + EqualityComparer<string?>.Default.GetHashCode(PhoneNumber);
        }
        public bool Equals(OwnerInfoResponse? other)
        {
            // Reference equality short-circuits and a null other gives false. EqualityContract
            // makes instances of different runtime types unequal. The default string comparer is
            // ordinal and case-sensitive, so emails "A@x" and "a@x" make two records unequal.
            return (object) this == (object?) other || (other != null && EqualityContract == other.EqualityContract && EqualityComparer<Guid?>.Default.Equals(ContactId, other.ContactId) && EqualityComparer<Guid?>.Default.Equals(DeviceAddressId, other.DeviceAddressId) && EqualityComparer<string?>.Default.Equals(DeviceColor, other.DeviceColor) && EqualityComparer<Guid?>.Default.Equals(DeviceProductId, other.DeviceProductId) && EqualityComparer<string?>.Default.Equals(Email, other.Email) && EqualityComparer<string?>.Default.Equals(Name, other.Name) && EqualityComparer<string?>.Default.Equals(PhoneNumber, other.PhoneNumber));
        }
        /// <summary>
        /// Copy constructor used by with expressions: it copies all seven fields, and the
        /// expression then overwrites the ones it names.
        /// </summary>
        private OwnerInfoResponse(OwnerInfoResponse original)
        {
            ContactId = original.ContactId;
            DeviceAddressId = original.DeviceAddressId;
            DeviceColor = original.DeviceColor;
            DeviceProductId = original.DeviceProductId;
            Email = original.Email;
            Name = original.Name;
            PhoneNumber = original.PhoneNumber;
        }
    }

    /// <summary>
    /// The single-element overload calls the JSON constructor directly. The named-property
    /// overloads pass it as the factory to generic helpers for required, optional and array reads.
    /// </summary>
    public static class OwnerInfoResponseJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse GetOwnerInfoResponse(this JsonElement element) => new OwnerInfoResponse(element);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse GetOwnerInfoResponse(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetOwnerInfoResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse? TryGetOwnerInfoResponse(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetOwnerInfoResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OwnerInfoResponse> GetOwnerInfoResponseArray(this JsonElement element) => element.GetObjectArray(GetOwnerInfoResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OwnerInfoResponse> GetOwnerInfoResponseArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetOwnerInfoResponse);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OwnerInfoResponse>? TryGetOwnerInfoResponseArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetOwnerInfoResponse);
    }

    /// <summary>
    /// Each overload fills a null defaultPrefix with "ns" and a null nsmgr with a manager requested
    /// for "ns" and the 2030.5 namespace. A caller that passes its own prefix should therefore also
    /// pass a manager that binds it.
    /// </summary>
    public static class OwnerInfoResponseXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse GetOwnerInfoResponseFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
            => new OwnerInfoResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse GetOwnerInfoResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOwnerInfoResponseFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static OwnerInfoResponse? TryGetOwnerInfoResponseFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOwnerInfoResponseFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OwnerInfoResponse> GetOwnerInfoResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOwnerInfoResponseFromElement);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<OwnerInfoResponse>? TryGetOwnerInfoResponseArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) 
            => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetOwnerInfoResponseFromElement);

    }

}
