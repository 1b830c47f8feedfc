#nullable enable
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.HVACs.AirConditioner;

/// <summary>
/// Defines a IAirConditioner virtual actor type.
/// </summary>
[XmlType(TypeName = "AirConditionerDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AirConditionerDefinition : HVACDefinition, IAirConditionerDefinition
{
	/// <inheritdoc />
	protected override Type EqualityContract => typeof(AirConditionerDefinition);

	/// <inheritdoc />
	public AirConditionerDefinition(string name, string? description = default, IEnumerable<string>? hashTags = default, bool? isRemoved = default, DateTimeOffset? removedDate = default) : base(name, description, hashTags, isRemoved, removedDate)
	{
	}

	/// <summary>
	/// Converts a JSON element to a AirConditionerDefinition instance.
	/// </summary>
	/// <param name="json">The JSON node to convert.</param>
	/// <returns>The converted AirConditionerDefinition instance.</returns>
	internal AirConditionerDefinition(JsonElement json): base(json)
	{}

	/// <summary>
	/// Converts an XML element to a AirConditionerDefinition instance.
	/// </summary>
	/// <param name="xmlElement">The XML element to convert.</param>
	/// <param name="defaultPrefix">The namespace prefix to apply to the nod.</param>
	/// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> for the XML document containing the node.</param>
	/// <returns>The converted AirConditionerDefinition instance.</returns>
	internal AirConditionerDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{ }

	/// <inheritdoc />
	public override string ToString()
	{
		// The definition adds no fields, so its text, hash and equality all come from the base,
		// with only the type name and the equality contract telling it apart.
		var builder = new StringBuilder();
		builder.Append("AirConditionerDefinition");
		builder.Append(" { ");
		if (PrintMembers(builder)) builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

	/// <inheritdoc />
	public override int GetHashCode() => base.GetHashCode();

	/// <inheritdoc />
	public bool Equals(AirConditionerDefinition? other) => (ReferenceEquals(this, other)) || (base.Equals(other));

	/// <seealso cref="VertexDefinition(VertexDefinition)"/>
	private AirConditionerDefinition(AirConditionerDefinition original) : base(original)
	{ }

}
