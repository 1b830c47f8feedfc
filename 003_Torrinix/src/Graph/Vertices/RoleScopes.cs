/*
 * Holds the scope lists requested for five roles and converts them between in-memory, JSON and XML
 * form. Instances come from the public constructor, from a JsonElement, or from an XmlElement with
 * a prefix and namespace manager. The two static extension classes at the end wrap the last two so
 * callers can read a single object, an optional object or an array under a named property. ToJson
 * and WriteXmlElementsAsync write the same five keys in the same order the readers look them up,
 * so a written instance can be read back. Equality and hashing compare list contents rather than
 * list references.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Vertices;

[SuppressMessage("Style", "RCS1186:Use String.Contains instead of String.IndexOf.")]
[SuppressMessage("Style", "RCS1267:Simplify string concatenation.")]
[SuppressMessage("Style", "RCS1001:Add braces.")]
[SuppressMessage("Style", "IDE0080:Remove unnecessary suppression.")]
[SuppressMessage("ReSharper", "ConvertIfStatementToReturnStatement")]
[SuppressMessage("ReSharper", "RedundantLambdaParameterType")]
[SuppressMessage("ReSharper", "RedundantSuppressNullableWarningExpression")]
[SuppressMessage("ReSharper", "UseCollectionExpression")]
[SuppressMessage("SonarQube", "S1066:Collapsible \"if\" statements should be merged", Justification = "Readability")]
[XmlType(TypeName="RoleScopes", Namespace="urn:ieee:std:2030.5:ns")]
public sealed record RoleScopes : IRoleScopes
{
#region Properties

	/// <summary>
	/// The scopes requested specific to the Administrator role.
	/// </summary>
	[JsonPropertyName("administrator")]
	[XmlElement("administrator")]
	public IReadOnlyList<string> Administrator
	{
		// When built by the public constructor this is either null or an immutable copy, so the
		// getter never hands out the caller's original collection.
		get;
		init;
	}

	/// <summary>
	/// The scopes requested specific to the Contributor role.
	/// </summary>
	[JsonPropertyName("contributor")]
	[XmlElement("contributor")]
	public IReadOnlyList<string> Contributor
	{
		get;
		init;
	}

	/// <summary>
	/// The scopes requested specific to the Device role.
	/// </summary>
	[JsonPropertyName("device")]
	[XmlElement("device")]
	public IReadOnlyList<string> Device
	{
		get;
		init;
	}

	/// <summary>
	/// The scopes requested specific to the Reader role.
	/// </summary>
	[JsonPropertyName("reader")]
	[XmlElement("reader")]
	public IReadOnlyList<string> Reader
	{
		get;
		init;
	}

	/// <summary>
	/// The scopes requested specific to the ValidUser role.
	/// </summary>
	[JsonPropertyName("validUser")]
	[XmlElement("validUser")]
	public IReadOnlyList<string> ValidUser
	{
		get;
		init;
	}

#endregion Properties

#region Constructors

	/// <param name="administrator">The scopes requested specific to the Administrator role.</param>
	/// <param name="contributor">The scopes requested specific to the Contributor role.</param>
	/// <param name="device">The scopes requested specific to the Device role.</param>
	/// <param name="reader">The scopes requested specific to the Reader role.</param>
	/// <param name="validUser">The scopes requested specific to the ValidUser role.</param>
	public RoleScopes(IEnumerable<string>? administrator = null, IEnumerable<string>? contributor = null,
		IEnumerable<string>? device = null, IEnumerable<string>? reader = null, IEnumerable<string>? validUser = null)
	{
		// Each argument is copied once with ToImmutableArray, so later changes to the caller's
		// collection don't show here. A null argument leaves the property null, because the
		// null-conditional yields an empty Nullable that boxes to null. Example: new
		// RoleScopes(reader: new[] { "a", "b" }) sets Reader to [a, b] and the other four to null.
		Administrator = administrator?.ToImmutableArray();
		Contributor = contributor?.ToImmutableArray();
		Device = device?.ToImmutableArray();
		Reader = reader?.ToImmutableArray();
		ValidUser = validUser?.ToImmutableArray();
	}

	/// <summary>
	/// Reads each list under the same camel-case key that ToJson writes. TryGetStringArray decides
	/// what a missing or non-array key yields.
	/// </summary>
	internal RoleScopes(JsonElement json)
	{
		Administrator = json.TryGetStringArray("administrator");
		Contributor = json.TryGetStringArray("contributor");
		Device = json.TryGetStringArray("device");
		Reader = json.TryGetStringArray("reader");
		ValidUser = json.TryGetStringArray("validUser");
	}

	/// <summary>
	/// Reads each list from a child element with the same name as the JSON key, resolved through
	/// defaultPrefix and nsmgr. When the caller passes none, RoleScopesXmlSerializer supplies the
	/// prefix "ns" and a manager for urn:ieee:std:2030.5:ns.
	/// </summary>
	internal RoleScopes(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Administrator = xmlElement.TryGetStringArrayFromElement("administrator", defaultPrefix, nsmgr);
		Contributor = xmlElement.TryGetStringArrayFromElement("contributor", defaultPrefix, nsmgr);
		Device = xmlElement.TryGetStringArrayFromElement("device", defaultPrefix, nsmgr);
		Reader = xmlElement.TryGetStringArrayFromElement("reader", defaultPrefix, nsmgr);
		ValidUser = xmlElement.TryGetStringArrayFromElement("validUser", defaultPrefix, nsmgr);
	}
#endregion Constructors

#region JSON Serialization

	/// <summary>
	/// Serialize this instance to the provided JsonTextWriter.
	/// </summary>
	/// <param name="writer">The `JsonTextWriter` serialization should be written to.</param>
	public void ToJson(Utf8JsonWriter writer)
	{
		// Writes only the five members and no object braces, so the caller must open the object
		// before this call and close it afterwards.
		writer.SafeWriteStringArray("administrator", Administrator);
		writer.SafeWriteStringArray("contributor", Contributor);
		writer.SafeWriteStringArray("device", Device);
		writer.SafeWriteStringArray("reader", Reader);
		writer.SafeWriteStringArray("validUser", ValidUser);
	}

#endregion JSON Serialization

#region XML Serialization

	/// <summary>
	/// Serialize this instance to the provided XmlWriter.
	/// </summary>
	/// <param name="writer">The `XmlWriter` serialization should be written to.</param>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens a RoleScopes element in the namespace, then writes attributes before child
		// elements. Attributes have to come first because XmlWriter accepts them only while the
		// start tag is still open.
		await writer.WriteStartElementAsync(null, "RoleScopes", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>
	/// Serialize this instance to the provided XmlWriter.
	/// </summary>
	/// <param name="writer">The `XmlWriter` serialization should be written to.</param>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// RoleScopes has no XML attributes, so this writes nothing and completes synchronously
		// with a default ValueTask.
		return default;
	}

	/// <summary>
	/// Serialize this instance to the provided XmlWriter.
	/// </summary>
	/// <param name="writer">The `XmlWriter` serialization should be written to.</param>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// The null prefix and namespace leave the namespace choice to
		// SafeWriteStringArrayToElementAsync. The element order matches the order in which the XML
		// constructor reads them.
		await writer.SafeWriteStringArrayToElementAsync("administrator", null, null, Administrator).ConfigureAwait(false);
		await writer.SafeWriteStringArrayToElementAsync("contributor", null, null, Contributor).ConfigureAwait(false);
		await writer.SafeWriteStringArrayToElementAsync("device", null, null, Device).ConfigureAwait(false);
		await writer.SafeWriteStringArrayToElementAsync("reader", null, null, Reader).ConfigureAwait(false);
		await writer.SafeWriteStringArrayToElementAsync("validUser", null, null, ValidUser).ConfigureAwait(false);
	}

#endregion XML Serialization

#region Auxiliary

	/// <summary>
	/// Replaces the record's generated equality, which would compare the lists by reference, with
	/// an element-wise comparison for each role. Two instances read separately from the same
	/// document therefore compare equal.
	/// </summary>
	public bool Equals(RoleScopes? other)
	{
		if (other is null)
			return false;

		var lhs = this;
		var rhs = other;

		// Stops at the first role whose lists differ, checking in declaration order.
		return lhs.Administrator.AreSequenceEqual(rhs.Administrator) &&
			lhs.Contributor.AreSequenceEqual(rhs.Contributor) &&
			lhs.Device.AreSequenceEqual(rhs.Device) &&
			lhs.Reader.AreSequenceEqual(rhs.Reader) &&
			lhs.ValidUser.AreSequenceEqual(rhs.ValidUser);
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Sums the per-list sequence hashes so that instances equal under Equals also hash the
		// same. Addition ignores order, so the same list under two different roles gives the same
		// total, and Equals still tells those instances apart.
		return Administrator.GetSequentalHashCode() +
			Contributor.GetSequentalHashCode() +
			Device.GetSequentalHashCode() +
			Reader.GetSequentalHashCode() +
			ValidUser.GetSequentalHashCode();
	}

	/// <inheritdoc />
	public override string ToString()
	{
		// Produces the usual record shape, for example "RoleScopes { Administrator = ...,
		// Contributor = ..., Device = ..., Reader = ..., ValidUser = ... }".
		var builder = new StringBuilder();
		builder.Append(nameof(RoleScopes));
		builder.Append(" { ");
		if (PrintMembers(builder))
			builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException instead of overflowing the stack if printing
		// recurses too deeply.
		RuntimeHelpers.EnsureSufficientExecutionStack();

		builder.Append("Administrator = ");
		// Each list goes through the object overload, so the list's own ToString is used rather
		// than its elements, and a null list appends nothing.
		builder.Append(Administrator);
		builder.Append(", Contributor = ");
		builder.Append(Contributor);
		builder.Append(", Device = ");
		builder.Append(Device);
		builder.Append(", Reader = ");
		builder.Append(Reader);
		builder.Append(", ValidUser = ");
		builder.Append(ValidUser);

		// Always true, so ToString always adds a space before the closing brace.
		return true;
	}

	/// <summary>
	/// Copy constructor used by with-expressions. The copy and the original refer to the same list
	/// objects.
	/// </summary>
	private RoleScopes(RoleScopes original)
	{
		Administrator = original.Administrator;
		Contributor = original.Contributor;
		Device = original.Device;
		Reader = original.Reader;
		ValidUser = original.ValidUser;
	}
#endregion Auxiliary
}

/// <summary>
/// Every overload here ends in GetRoleScopes, which calls the internal JsonElement constructor.
/// </summary>
[SuppressMessage("ReSharper", "RedundantJumpStatement")]
[SuppressMessage("ReSharper", "RedundantLambdaParameterType")]
public static class RoleScopesJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes GetRoleScopes(this JsonElement element)
	{
		return new RoleScopes(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes GetRoleScopes(this JsonElement element, string propertyName)
	{
		// The static lambda captures nothing, so no closure is allocated per call. GetObject
		// decides how the named property is found and what happens when it is absent.
		return element.GetObject(propertyName, static (JsonElement e) => e.GetRoleScopes());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes? TryGetRoleScopes(this JsonElement element, string propertyName)
	{
		// Nullable counterpart of the method above, built on TryGetObject instead of GetObject.
		return element.TryGetObject(propertyName, static (JsonElement e) => e.GetRoleScopes());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleScopes> GetRoleScopesArray(this JsonElement element)
	{
		return element.GetObjectArray(static (JsonElement e) => e.GetRoleScopes());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleScopes> GetRoleScopesArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, static (JsonElement e) => e.GetRoleScopes());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleScopes>? TryGetRoleScopesArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, static (JsonElement e) => e.GetRoleScopes());
	}
}

/// <summary>
/// Every overload falls back to the prefix "ns" and a manager for urn:ieee:std:2030.5:ns when the
/// caller gives none, which is the namespace ToXmlAsync writes into.
/// </summary>
public static class RoleScopesXmlSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes GetRoleScopesFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The ?? operator builds the default manager only when nsmgr is null, so passing one in
		// skips that work.
		return new RoleScopes(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes GetRoleScopesFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The resolved prefix and manager are passed into the lambda, so nested reads reuse them
		// instead of building the fallback again.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (XmlElement element, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetRoleScopesFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static RoleScopes? TryGetRoleScopesFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (XmlElement element, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetRoleScopesFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleScopes> GetRoleScopesArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (XmlElement element, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetRoleScopesFromElement(defaultPrefix, nsmgr));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<RoleScopes>? TryGetRoleScopesArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (XmlElement element, string? defaultPrefix, XmlNamespaceManager? nsmgr) => element.GetRoleScopesFromElement(defaultPrefix, nsmgr));
	}
}
