/*
 * Holds the group roles, roles, scopes and tenant ID of a connected session as an immutable
 * record, and converts it to and from JSON and XML. Instances come from the public constructor,
 * from a JsonElement through the ConnectedResponseJsonSerializer extensions, or from an XmlElement
 * through the internal XML constructor. ToJson and ToXmlAsync write the same four values back out
 * in the same order. Equals and GetHashCode are hand-written so that the three lists are compared
 * and hashed through sequence helpers instead of the record's default member comparison.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Actors.Authorization;
using Torrinix.Text.Json;
using System.Text;
using System.Threading.Tasks;
using System.Text.Json;
using System.Xml;
using static System.Text.Json.JsonSerializer;


namespace Torrinix.Graph.Responses {
    /// <summary>
    /// Connected information about the client, call this function to determine who the current logged in user is, the
    /// roles and scopes the current session is validated for.
    /// </summary>
    [XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ConnectedResponse")]
    public sealed record ConnectedResponse : IConnectedResponse {
        //IConnectedResponse
        /// <summary>
        /// Extended roles associated with the session in the context of a group
        /// </summary>
        [JsonPropertyName("groupRoles")]
        [XmlElement("groupRoles")]
        public IReadOnlyList<IGroupRole> GroupRoles { get; init; }

        /// <summary>
        /// Array containing all roles that the current user posses
        /// </summary>
        [JsonPropertyName("roles")]
        [XmlElement("roles")]
        public IReadOnlyList<RoleQualifier> Roles { get; init; }

        /// <summary>
        /// Array containing all scopes the current user posses
        /// </summary>
        [JsonPropertyName("scopes")]
        [XmlElement("scopes")]
        public IReadOnlyList<string> Scopes { get; init; }

        /// <summary>
        /// The authenticated tenant.
        /// </summary>
        [JsonPropertyName("tenantId")]
        [XmlElement("tenantId")]
        public Guid TenantId { get; init; }

        // Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="roles">Roles associated with the connected session</param>
        /// <param name="scopes">Scopes associated with the connected session</param>
        /// <param name="tenantId">ID of the connected tenant</param>
        /// <param name="groupRoles">Extended roles associated with the session in the context of a group</param>
        public ConnectedResponse(IEnumerable<RoleQualifier> roles, IEnumerable<string> scopes,
            Guid tenantId, IEnumerable<IGroupRole>? groupRoles = null) {
            // GroupRoles is the only optional input: a null argument leaves the property null,
            // while roles and scopes are always enumerated, so they must be non-null. Copying each
            // sequence into an immutable array means later changes to the caller's collections do
            // not show through.
            this.GroupRoles = groupRoles?.ToImmutableArray();
            this.Roles = roles.ToImmutableArray();
            this.Scopes = scopes.ToImmutableArray();
            this.TenantId = tenantId;
        }

        /// <summary>
        /// groupRoles is read with a Try helper, so it may be missing from the JSON, while roles,
        /// scopes and tenantId use the Get helpers.
        /// </summary>
        internal ConnectedResponse(in JsonElement json) {
            this.GroupRoles = json.TryGetGroupRoleArray("groupRoles");
            this.Roles = json.GetRoleQualifierArray("roles");
            this.Scopes = json.GetStringArray("scopes");
            this.TenantId = json.GetGuid("tenantId");
        }
        internal ConnectedResponse(in XmlElement xmlElement, string defaultPrefix, in XmlNamespaceManager nsmgr) {
            // All four lookups use defaultPrefix, so they target the same namespace.
            this.GroupRoles = xmlElement.TryGetGroupRoleArrayFromElement("groupRoles", defaultPrefix, nsmgr);
            this.Roles = xmlElement.GetRoleQualifierArrayFromElement("roles", defaultPrefix, nsmgr);
            this.Scopes = xmlElement.GetStringArrayFromElement("scopes", defaultPrefix, nsmgr);
            this.TenantId = xmlElement.GetGuidFromElement("tenantId", defaultPrefix, nsmgr);
        }

        /// <summary>
        /// Only the four properties are written, with no start or end of object, so the caller must
        /// already have opened a JSON object on the writer.
        /// </summary>
        public void ToJson(Utf8JsonWriter writer) {
            writer.SafeWriteObjectArray("groupRoles", this.GroupRoles);
            writer.WriteEnumArray("roles", this.Roles);
            writer.WriteStringArray("scopes", this.Scopes);
            writer.WriteGuid("tenantId", this.TenantId);

        }

        /// <summary>
        /// The order of the calls matters, because an XmlWriter accepts attributes only before any
        /// child content of the element just opened.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer) {
            await writer.WriteStartElementAsync(null, "ConnectedResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This type has no XML attributes, so this returns an already completed task and allocates
        /// nothing.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer) {
            return ValueTask.CompletedTask;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
            // The elements follow the same order as the JSON properties: groupRoles, roles,
            // scopes, tenantId.
            await writer.SafeWriteObjectArrayToElementAsync("groupRoles", null, null, this.GroupRoles).ConfigureAwait(false);
            await writer.WriteEnumArrayToElementAsync("roles", null, null, this.Roles).ConfigureAwait(false);
            await writer.WriteStringArrayToElementAsync("scopes", null, null, this.Scopes).ConfigureAwait(false);
            await writer.WriteGuidToElementAsync("tenantId", null, null, this.TenantId).ConfigureAwait(false);

        }
        // Standard Methods
        /// <inheritdoc/>
        public bool Equals(ConnectedResponse? other) {
                // TenantId is checked first because it is a cheap value comparison; the three
                // lists are then compared through AreSequenceEqual, so two instances holding
                // different list objects with matching contents can still be equal. This Equals
                // must stay consistent with GetHashCode below.
                if (other is not null
                        && this.TenantId == other.TenantId
                        && this.GroupRoles.AreSequenceEqual(other.GroupRoles)
                        && this.Roles.AreSequenceEqual(other.Roles)
                        && this.Scopes.AreSequenceEqual(other.Scopes)) return true;
                return false;
        }
        /// <inheritdoc/>
        public override int GetHashCode() {
                // The hash is the plain sum of the four parts, so equal instances get equal hashes
                // as long as Equals and these helpers agree. In C#'s default unchecked context the
                // sum wraps around on overflow instead of throwing.
                return (this.TenantId).GetHashCode()
                        + this.GroupRoles.GetSequentalHashCode()
                        + this.Roles.GetSequentalHashCode()
                        + this.Scopes.GetSequentalHashCode();
        }
        /// <inheritdoc/>
        public override string ToString() {
                // The output follows the usual record layout, for example "ConnectedResponse {
                // GroupRoles = ..., Roles = ..., Scopes = ..., TenantId = ... }". PrintMembers
                // always returns true, so the space before the closing brace is always added.
                var builder = new StringBuilder();
                builder.Append("ConnectedResponse");
                builder.Append(" { ");
                if (PrintMembers(builder))
                    builder.Append(' ');
                builder.Append('}');
                return builder.ToString();
        }

        /// <inheritdoc/>
        private bool PrintMembers(StringBuilder builder) {
                // This throws InsufficientExecutionStackException when the stack is nearly
                // exhausted, before nested member formatting can recurse deeper.
                RuntimeHelpers.EnsureSufficientExecutionStack();
                builder.Append("GroupRoles = ");
                builder.Append(this.GroupRoles);
                builder.Append(", Roles = ");
                builder.Append(this.Roles);
                builder.Append(", Scopes = ");
                builder.Append(this.Scopes);
                builder.Append(", TenantId = ");
                builder.Append((this.TenantId).ToString());
                return true;
        }
        /// <summary>
        /// Copy constructor for with-expressions: the new instance shares the same list instances
        /// instead of copying them.
        /// </summary>
        private ConnectedResponse(ConnectedResponse original) {
            this.GroupRoles = original.GroupRoles;
            this.Roles = original.Roles;
            this.Scopes = original.Scopes;
            this.TenantId = original.TenantId;
        }
    }

    /// <summary>
    /// JSON reading helpers. Every overload ends in the internal JsonElement constructor, passed on
    /// as the GetConnectedResponse method group.
    /// </summary>
    public static class ConnectedResponseJsonSerializer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse GetConnectedResponse(this JsonElement element) =>
            new ConnectedResponse(json: element);

        /// <summary>
        /// Reads the object stored under propertyName by handing the single-element overload to the
        /// shared GetObject helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse GetConnectedResponse(this JsonElement element, string propertyName) =>
            element.GetObject(propertyName, GetConnectedResponse);

        /// <summary>
        /// Same as the overload above, but through TryGetObject, and its return type allows null.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static ConnectedResponse? TryGetConnectedResponse(this JsonElement element, string propertyName) =>
            element.TryGetObject(propertyName, GetConnectedResponse);

        /// <summary>
        /// Maps each element of a JSON array to a ConnectedResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConnectedResponse> GetConnectedResponseArray(this JsonElement element) =>
            element.GetObjectArray(GetConnectedResponse);
        /// <summary>
        /// Like the array overload above, but for the array stored under propertyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConnectedResponse> GetConnectedResponseArray(this JsonElement element, string propertyName) =>
            element.GetObjectArray(propertyName, GetConnectedResponse);

        /// <summary>
        /// The nullable return type lets callers handle a missing array property.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<ConnectedResponse>? TryGetConnectedResponseArray(this JsonElement element, string propertyName) =>
            element.TryGetObjectArray(propertyName, GetConnectedResponse);
    }
}
