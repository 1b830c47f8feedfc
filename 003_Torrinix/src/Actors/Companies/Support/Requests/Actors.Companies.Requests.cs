using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Actors.Authorization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

public static class RoleRequestXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest GetRoleRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest GetRoleRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest? TryGetRoleRequestFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleRequest> GetRoleRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRoleRequestFromElement);
}

/// <remarks>
///	Is generated ONLY from a request to a service, to request a authorization token with the claim role.
/// </remarks>
[XmlType(TypeName = "RoleRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RoleRequest : IRoleRequest
{
	internal RoleRequest(JsonElement json)
	{
		PrincipalId = json.GetGuid("principalId");
		Role = json.GetRoleQualifier("role");
	}

	public RoleRequest(Guid principalId, RoleQualifier role) => (PrincipalId, Role) = (principalId, role);

	internal RoleRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		PrincipalId = xmlElement.GetGuidFromElement("principalId", defaultPrefix, nsmgr);
		Role = xmlElement.GetRoleQualifierFromElement("role", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteGuid("principalId", PrincipalId);
		writer.WriteEnum<RoleQualifier>("role", Role);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, localName: "RoleRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteGuidToElementAsync("principalId", null, null, PrincipalId).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEnumToElementAsync("role", null, null, Role).ConfigureAwait(continueOnCapturedContext: false);
	}

	/// <summary>
	/// Specifies the Identity Number of the User, Device, Aggregator, Application or Company requesting an authentication role token.
	/// It is equal to the number specified when provisioning or certifying the device.
	/// The length of the Identity Number is 32 hexadecimal digits.
	/// </summary>
	[JsonPropertyName("principalId")]
	[XmlElement("principalId")]
	public Guid PrincipalId { get; init; }

	[JsonPropertyName("role")]
	[XmlElement("role")]
	public RoleQualifier Role { get; init; }
}

public static class RoleRequestJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest GetRoleRequest(this System.Text.Json.JsonElement element) => new(element);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest GetRoleRequest(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, GetRoleRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleRequest? TryGetRoleRequest(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetRoleRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(GetRoleRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleRequest> GetRoleRequestArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetRoleRequest);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleRequest>? TryGetRoleRequestArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetRoleRequest);
}

public static class RemoveSupportCompanyNotificationMessageXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSupportCompanyNotificationMessage GetRemoveSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"));

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSupportCompanyNotificationMessage GetRemoveSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRemoveSupportCompanyNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSupportCompanyNotificationMessage? TryGetRemoveSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRemoveSupportCompanyNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSupportCompanyNotificationMessage> GetRemoveSupportCompanyNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRemoveSupportCompanyNotificationMessageFromElement);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSupportCompanyNotificationMessage>? TryGetRemoveSupportCompanyNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("urn:ieee:std:2030.5:ns"), GetRemoveSupportCompanyNotificationMessageFromElement);
}

/// <remarks>
///	Is generated ONLY from a request to a service, to remove a support company and all it's notification records.
/// </remarks>
[XmlType(TypeName = "RemoveSupportCompanyRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record RemoveSupportCompanyRequest : IRemoveSupportCompanyRequest
{
	internal RemoveSupportCompanyRequest(JsonElement json)
	{
		Id = json.GetGuid("id");
		LinkedDevices = json.GetGuidArray("linkedDevices");
	}

	public RemoveSupportCompanyRequest(Guid id, IEnumerable<Guid> linkedDevices) => (Id, LinkedDevices) = (id, linkedDevices.ToImmutableArray());

	internal RemoveSupportCompanyRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
		LinkedDevices = xmlElement.GetGuidArrayFromElement("linkedDevices", defaultPrefix, nsmgr);
	}

	public void ToJson(Utf8JsonWriter writer)
	{
		writer.WriteGuid("id", Id);
		writer.WriteGuidArray("linkedDevices", LinkedDevices);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, localName: "RemoveSupportCompanyRequest", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(continueOnCapturedContext: false);
		await writer.WriteGuidArrayToElementAsync("linkedDevices", null, null, LinkedDevices).ConfigureAwait(continueOnCapturedContext: false);
	}

	[JsonPropertyName("id")]
	[XmlElement("id")]
	public Guid Id { get; init; }

	[JsonPropertyName("linkedDevices")]
	[XmlElement("linkedDevices")]
	public IReadOnlyList<Guid> LinkedDevices { get; init; }

	public bool Equals(RemoveSupportCompanyRequest? other) => other switch
	{
		{ } x when (Id, x.Id) is (var id, var xid) && id == xid => LinkedDevices.AreSequenceEqual(x.LinkedDevices),
		_ => false
	};

	public override int GetHashCode() => Id.GetHashCode() + LinkedDevices.GetSequentalHashCode();
}

public static class RemoveSupportCompanyNotificationMessageJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSupportCompanyNotificationMessage GetRemoveSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element) => new(element);

#if (NETCOREAPP3_0_OR_GREATER || !NETSTANDARD2_0)
	[method: MethodImpl(MethodImplOptions.AggressiveInlining)]
#endif
	public static RemoveSupportCompanyNotificationMessage GetRemoveSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.GetObject(propertyName, element => element.GetRemoveSupportCompanyNotificationMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RemoveSupportCompanyNotificationMessage? TryGetRemoveSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObject(propertyName, element => element.GetRemoveSupportCompanyNotificationMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSupportCompanyNotificationMessage> GetRemoveSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element) => element.GetObjectArray(element => element.GetRemoveSupportCompanyNotificationMessage());

#if (NETCOREAPP3_0_OR_GREATER || !NETSTANDARD2_0)
	[method: MethodImpl(MethodImplOptions.AggressiveInlining)]
#endif
	public static IReadOnlyList<RemoveSupportCompanyNotificationMessage> GetRemoveSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.GetObjectArray(propertyName, element => element.GetRemoveSupportCompanyNotificationMessage());

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RemoveSupportCompanyNotificationMessage>? TryGetRemoveSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, element => element.GetRemoveSupportCompanyNotificationMessage());
}
