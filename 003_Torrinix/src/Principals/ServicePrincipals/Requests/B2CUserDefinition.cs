/*
 * Holds the six fields for creating a user: display name, email address, password, given name,
 * surname and a flag that forces a password change at next sign-in. It converts them to and from
 * JSON and XML. The constructors read each field by its camelCase key from a JsonElement or an
 * XmlElement, and ToJson and the XML writers emit the same keys in the same order. The keys are
 * literal strings in each method, so a renamed field has to be changed in the attributes, both
 * readers and both writers together. The two static classes expose the internal constructors as
 * extension methods for one object, a named child or an array, with Try forms typed to return a
 * nullable result.
 */
namespace Torrinix.Principals.ServicePrincipals.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.Json;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Text.Json.Serialization;
    using System.Xml.Serialization;
    using Torrinix.Text.Json;
    using Torrinix.Graph;

    /// <summary>
    /// The XmlType name and namespace here match the element that ToXmlAsync opens, so keep the two
    /// in step.
    /// </summary>
    [XmlType("B2CUserDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record B2CUserDefinition : IB2CUserDefinition, IGraphSerializable
    {

        /// <summary>
        /// Stores each argument unchanged and checks none of them, so null strings are kept as
        /// given.
        /// </summary>
        public B2CUserDefinition(string displayName, string emailAddress, bool forceChangePasswordNextSignIn, string givenName, string password, string surname)
        {
            this.DisplayName = displayName;
            this.EmailAddress = emailAddress;
            this.ForceChangePasswordNextSignIn = forceChangePasswordNextSignIn;
            this.GivenName = givenName;
            this.Password = password;
            this.Surname = surname;
        }

        /// <summary>
        /// Uses the same six keys that ToJson writes, so ToJson output has the shape this
        /// constructor expects.
        /// </summary>
        internal B2CUserDefinition(JsonElement json)
        {
            this.DisplayName = json.GetString("displayName");
            this.EmailAddress = json.GetString("emailAddress");
            this.ForceChangePasswordNextSignIn = json.GetBoolean("forceChangePasswordNextSignIn");
            this.GivenName = json.GetString("givenName");
            this.Password = json.GetString("password");
            this.Surname = json.GetString("surname");
        }

        /// <summary>
        /// Writes only the six properties, with no WriteStartObject or WriteEndObject, so the
        /// caller must already have opened a JSON object on the writer and must close it
        /// afterwards.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer)
        {
            writer.WriteString("displayName", DisplayName);
            writer.WriteString("emailAddress", EmailAddress);
            writer.WriteBoolean("forceChangePasswordNextSignIn", ForceChangePasswordNextSignIn);
            writer.WriteString("givenName", GivenName);
            writer.WriteString("password", Password);
            writer.WriteString("surname", Surname);
        }

        /// <summary>
        /// Reads each field from a child element qualified with defaultPrefix, which nsmgr must map
        /// to the elements' namespace. The extension methods below supply "ns" and a matching
        /// manager when the caller passes neither.
        /// </summary>
        internal B2CUserDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            this.DisplayName = xmlElement.GetStringFromElement("displayName", defaultPrefix, nsmgr);
            this.EmailAddress = xmlElement.GetStringFromElement("emailAddress", defaultPrefix, nsmgr);
            this.ForceChangePasswordNextSignIn = xmlElement.GetBooleanFromElement("forceChangePasswordNextSignIn", defaultPrefix, nsmgr);
            this.GivenName = xmlElement.GetStringFromElement("givenName", defaultPrefix, nsmgr);
            this.Password = xmlElement.GetStringFromElement("password", defaultPrefix, nsmgr);
            this.Surname = xmlElement.GetStringFromElement("surname", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Writes one complete element in a fixed order: start tag, attributes, child elements, end
        /// tag. XmlWriter only accepts attributes before any content, so the attribute step cannot
        /// move after the elements.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "B2CUserDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// The record has no XML attributes, so this returns an already completed ValueTask and
        /// leaves the writer untouched.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        /// <summary>
        /// Writes the six child elements in the JSON order without an enclosing element, so a
        /// parent element must already be open.
        /// </summary>
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteStringToElementAsync("displayName", null, null, DisplayName).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("emailAddress", null, null, EmailAddress).ConfigureAwait(false);
            await writer.WriteBooleanToElementAsync("forceChangePasswordNextSignIn", null, null, ForceChangePasswordNextSignIn).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("givenName", null, null, GivenName).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("password", null, null, Password).ConfigureAwait(false);
            await writer.WriteStringToElementAsync("surname", null, null, Surname).ConfigureAwait(false);
        }

        /// <summary>
        /// These attribute names must match the literal keys used by the constructors and writers
        /// above, which do not read the attributes.
        /// </summary>
        [JsonPropertyName("displayName"), XmlElement("displayName")]
        public string DisplayName { get; init; }

        [JsonPropertyName("emailAddress"), XmlElement("emailAddress")]
        public string EmailAddress { get; init; }

        [JsonPropertyName("forceChangePasswordNextSignIn"), XmlElement("forceChangePasswordNextSignIn")]
        public bool ForceChangePasswordNextSignIn { get; init; }

        [JsonPropertyName("givenName"), XmlElement("givenName")]
        public string GivenName { get; init; }

        [JsonPropertyName("password"), XmlElement("password")]
        public string Password { get; init; }

        [JsonPropertyName("surname"), XmlElement("surname")]
        public string Surname { get; init; }

    }

    /// <summary>
    /// Builds the record from JSON through the internal constructor; the property and array forms
    /// pass that conversion as a callback to generic helpers keyed by propertyName.
    /// </summary>
    public static class B2CUserDefinitionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition GetB2CUserDefinition(this JsonElement element)
        {
            return new B2CUserDefinition(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition GetB2CUserDefinition(this JsonElement element, string propertyName)
        {
            return element.GetObject(propertyName, element => element.GetB2CUserDefinition());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition? TryGetB2CUserDefinition(this JsonElement element, string propertyName)
        {
            return element.TryGetObject(propertyName, element => element.GetB2CUserDefinition());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<B2CUserDefinition> GetB2CUserDefinitionArray(this JsonElement element)
        {
            // Inside the lambda, element names the item the helper passes in, not the outer
            // element.
            return element.GetObjectArray(element => element.GetB2CUserDefinition());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<B2CUserDefinition> GetB2CUserDefinitionArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray(propertyName, element => element.GetB2CUserDefinition());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<B2CUserDefinition>? TryGetB2CUserDefinitionArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray(propertyName, element => element.GetB2CUserDefinition());
        }

    }

    public static class B2CUserDefinitionXmlSerializer
    {

        /// <summary>
        /// With no prefix "ns" is used, and with no manager one is built that maps "ns" to the
        /// record's namespace. Because ?? skips its right side, that manager is only built when
        /// nsmgr is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition GetB2CUserDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new B2CUserDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition GetB2CUserDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Passes the overload above as the per-element reader, so the found child is read with
            // the prefix and manager resolved here.
            return xmlElement.GetObjectFromElement<B2CUserDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetB2CUserDefinitionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static B2CUserDefinition? TryGetB2CUserDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<B2CUserDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetB2CUserDefinitionFromElement);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<B2CUserDefinition> GetB2CUserDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            // Unlike the method group above, the array forms pass a lambda that forwards the
            // prefix and manager it receives to the single-element reader for each item.
            return xmlElement.GetObjectArrayFromElement<B2CUserDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (element, defaultPrefix, nsmgr) => element.GetB2CUserDefinitionFromElement(defaultPrefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<B2CUserDefinition>? TryGetB2CUserDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement<B2CUserDefinition>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), (element, defaultPrefix, nsmgr) => element.GetB2CUserDefinitionFromElement(defaultPrefix, nsmgr));
        }
    }
}
