/*
 * Models a request that names a principal by GUID and carries an optional designation, and moves
 * it between object form, JSON and XML. The JSON and XML constructors read the same two fields,
 * under the same names, that ToJson and WriteXmlElementsAsync write, so output from one side
 * parses on the other. Equality, hashing, ToString and copying are written out by hand over those
 * two fields.
 */
namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Request to create a signing authority on behalf of a specific principal.
/// </summary>
[Serializable, XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(CreateSigningAuthorityForPrincipalRequest))]
public sealed record CreateSigningAuthorityForPrincipalRequest : ICreateSigningAuthorityForPrincipalRequest
{
	/// <summary>
	/// Designation may be left null, and PrincipalId is stored as given, so Guid.Empty is not
	/// rejected here.
	/// </summary>
	public CreateSigningAuthorityForPrincipalRequest(Guid principalId, string? designation = null)
	{
		Designation = designation;

		PrincipalId = principalId;
	}

	internal CreateSigningAuthorityForPrincipalRequest(JsonElement json)
	{
		// designation is read through the Try accessor to match its nullable property, while
		// principalId goes through the plain Get accessor.
		Designation = json.TryGetString("designation");
		PrincipalId = json.GetGuid("principalId");
	}

	internal CreateSigningAuthorityForPrincipalRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Designation = xmlElement.TryGetStringFromElement("designation", defaultPrefix, nsmgr);
		PrincipalId = xmlElement.GetGuidFromElement("principalId", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Writes only the two properties, with no object start or end, so the caller must already have
	/// opened the enclosing JSON object.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteString("designation", Designation);

		writer.WriteGuid("principalId", PrincipalId);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null, nameof(CreateSigningAuthorityForPrincipalRequest), "urn:ieee:std:2030.5:ns")
				.ConfigureAwait(false);

		// Attributes go out before the child elements because XmlWriter cannot add attributes to
		// an element once content has been written into it.
		await WriteXmlAttributesAsync(writer)
			.ConfigureAwait(false);
		;
		await WriteXmlElementsAsync(writer)
			.ConfigureAwait(false);
		;
		await writer.WriteEndElementAsync()
					.ConfigureAwait(false);
	}

	/// <summary>
	/// Writes no attributes, and returning default gives an already completed ValueTask.
	/// </summary>
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteStringToElementAsync("designation", null, null, Designation)
			.ConfigureAwait(false);

		await writer.WriteGuidToElementAsync("principalId", null, null, PrincipalId)
			.ConfigureAwait(false);
	}

	[JsonPropertyName("designation"), XmlElement("designation")]
	public string? Designation { get; init; }

	[JsonPropertyName("principalId"), XmlElement("principalId")]
	public Guid PrincipalId { get; init; }

	public override string ToString()
	{
		StringBuilder builder = new();
		_ = builder.Append($"{nameof(CreateSigningAuthorityForPrincipalRequest)}");
		_ = builder.Append($" {{ ");
		if (PrintMembers(builder))
		{
			_ = builder.Append($" ");
		}
		_ = builder.Append($"}}");
		return $"{builder}";
	}

	/// <summary>
	/// EnsureSufficientExecutionStack throws when the stack is nearly exhausted. Returning true
	/// makes ToString add a space before the closing brace, giving for example
	/// "CreateSigningAuthorityForPrincipalRequest { Designation = Main, PrincipalId = &lt;guid&gt;
	/// }", and a null Designation prints as nothing.
	/// </summary>
	private bool PrintMembers(StringBuilder builder)
	{
		RuntimeHelpers.EnsureSufficientExecutionStack();
		_ = builder.Append($"{nameof(Designation)} = ");
		_ = builder.Append($"{Designation}");
		_ = builder.Append($", {nameof(PrincipalId)} = ");
		_ = builder.Append($"{PrincipalId}");
		return true;
	}

	/// <summary>
	/// Mixes the type contract, Designation and PrincipalId with the same multiplier at each step,
	/// covering exactly the fields Equals compares, so equal instances hash alike.
	/// </summary>
	public override int GetHashCode() => (System.Collections.Generic.EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
																				 + System.Collections.Generic.EqualityComparer<string?>.Default.GetHashCode(Designation!)) * -1521134295
																				 + System.Collections.Generic.EqualityComparer<Guid>.Default.GetHashCode(PrincipalId);

	/// <summary>
	/// Designation is compared with string ==, which is ordinal and treats two nulls as equal, and
	/// the EqualityContract check keeps an instance of another type from matching.
	/// </summary>
	public bool Equals(CreateSigningAuthorityForPrincipalRequest? other)
		=> ReferenceEquals(this, other) || (other is not null
							&& EqualityContract == other.EqualityContract
							&& Designation == other.Designation
							&& PrincipalId.Equals(other.PrincipalId)
							);

	/// <summary>
	/// Used by with expressions to clone the record before the changed init properties are applied.
	/// </summary>
	private CreateSigningAuthorityForPrincipalRequest(CreateSigningAuthorityForPrincipalRequest original)
	{
		Designation = original.Designation;
		PrincipalId = original.PrincipalId;
	}

	private Type EqualityContract => typeof(CreateSigningAuthorityForPrincipalRequest);
}
