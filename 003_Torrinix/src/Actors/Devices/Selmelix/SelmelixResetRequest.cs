/*
 * Holds a single reset target as an immutable record and moves it between objects, JSON and 2030.5
 * XML. The internal constructors read JSON or XML, and the two static reader classes at the end
 * reach them and add named-child, optional and list forms. ToJson and ToXmlAsync write the same
 * "target" member back out. Equality, hashing, ToString and copying are written out in a record's
 * usual form, all keyed on the one backing field.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix;
/// <summary>
/// An action request from SELMELIX acting as a server to reactuate a DER function (or subfunction). 
/// </summary>
[XmlType("SelmelixResetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixResetRequest : ISelmelixResetRequest, IGraphSerializable
{
	/// <summary>
	/// Backing field of Target. Equals, GetHashCode and the copy constructor read it directly
	/// rather than through the property.
	/// </summary>
	private readonly global::Torrinix.Actors.Devices.Selmelix.ResetSubsystemType _target;


	/// <summary>
	/// The record is sealed, so two instances always share this type. Even so, Equals compares it
	/// and GetHashCode mixes its hash in.
	/// </summary>
	private Type EqualityContract => typeof(SelmelixResetRequest);


	public SelmelixResetRequest(
		global::Torrinix.Actors.Devices.Selmelix.ResetSubsystemType target) => this.Target = target;

	
	/// <summary>
	/// Reads the "target" property of a JSON object. It is reached from
	/// SelmelixResetRequestJsonSerializer.GetSelmelixResetRequest.
	/// </summary>
	internal SelmelixResetRequest(JsonElement json)
	{		
		Target = json.GetResetSubsystemType("target");
	}

	/// <summary>
	/// "target" is looked up with defaultPrefix, like the members of the message around it.
	/// </summary>
	internal SelmelixResetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// The null-forgiving "!" only silences the compiler's nullable warning and adds no check
		// at run time.
		Target = xmlElement.GetResetSubsystemTypeFromElement("target", defaultPrefix, nsmgr)!;		
	}

	/// <summary>
	/// Writes only the "target" property, with no WriteStartObject or WriteEndObject. The caller
	/// must already have opened the enclosing JSON object and must close it afterwards.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{string name;
		name = "target";
		writer.WriteStringEnum(name, Target);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens the element with no prefix in the 2030.5 namespace. Attributes must go before
		// child elements because XmlWriter rejects attributes once element content has started.
		await writer.WriteStartElementAsync(default, "SelmelixResetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
		// The type has no XML attributes, so this writes nothing and returns an already completed
		// ValueTask.
		return default;
	}

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Writes Target as a child element under the same "target" name that the XML constructor
		// looks up.
		await writer.WriteStringEnumToElementAsync("target",default, default, Target).ConfigureAwait(false);
	}

	/// <summary>
	/// One name serves both formats. Renaming it means changing the literal "target" strings in
	/// ToJson, WriteXmlElementsAsync and both reading constructors as well.
	/// </summary>
	[JsonPropertyName("target")]
	[XmlElement("target")]
	public global::Torrinix.Actors.Devices.Selmelix.ResetSubsystemType Target
	{
		get => _target; init => _target = value;
	}

	/// <summary>
	/// Produces the same shape as a compiler-made record, for example "SelmelixResetRequest { Target =
	/// X }".
	/// </summary>
	public override string ToString()
	{
		var sb = new StringBuilder();
		sb.Append("SelmelixResetRequest");
		sb.Append(" { ");
		// PrintMembers always returns true, so a space always goes before the closing brace.
		if (PrintMembers(sb))
		{
			sb.Append(' ');
		}
		sb.Append('}');
		return sb.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when the stack is nearly used up, instead of
		// letting deeply nested printing overflow it.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		builder.Append("Target = ");
		builder.Append(Target.ToString());
		return true;
	}

	public override int GetHashCode()
	{
		// Computes typeHash * -1521134295 + targetHash. The product overflows int for most inputs
		// and wraps unless the project enables checked arithmetic. Records that compare equal get
		// equal hashes because both parts come from the members Equals compares.
		return EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<global::Torrinix.Actors.Devices.Selmelix.ResetSubsystemType>.Default.GetHashCode(_target);
	}


	public bool Equals(SelmelixResetRequest? other)
	{
		// Reference identity short-circuits first. Otherwise a null other gives false, and after
		// that the contract and the target are compared.
		return (object)this == other || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<global::Torrinix.Actors.Devices.Selmelix.ResetSubsystemType>.Default.Equals(_target, other._target
			));
	}



	/// <summary>
	/// C# record with-expressions clone through this copy constructor. It copies the one field, so
	/// the clone starts out equal to the original.
	/// </summary>
	private SelmelixResetRequest(SelmelixResetRequest original)
	{
		_target = original._target;
	}
}

    /// <summary>
    /// JSON readers for a whole element, a named property, an optional property and arrays. Each
    /// one passes GetSelmelixResetRequest on as the per-element reader.
    /// </summary>
    public static class
#nullable disable
        SelmelixResetRequestJsonSerializer
#nullable restore
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest GetSelmelixResetRequest(this JsonElement element) {
			return new global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest(element);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest GetSelmelixResetRequest(this JsonElement element, string propertyName) {
			return element.GetObject(propertyName, GetSelmelixResetRequest);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest? TryGetSelmelixResetRequest(this JsonElement element, string propertyName) {
			return element.TryGetObject(propertyName, GetSelmelixResetRequest);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest> GetSelmelixResetRequestArray(this JsonElement element) {
			return element.GetObjectArray(GetSelmelixResetRequest);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest> GetSelmelixResetRequestArray(this JsonElement element, string propertyName) {
			return element.GetObjectArray(propertyName, GetSelmelixResetRequest);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest> TryGetSelmelixResetRequestArray(this JsonElement element, string propertyName) {
			return element.TryGetObjectArray(propertyName, GetSelmelixResetRequest);
		}
	}
    /// <summary>
    /// XML readers in the same shapes as the JSON ones. Each fills a null prefix with "ns" and a
    /// null manager with a new one from DefaultNamespaceManager for the 2030.5 namespace.
    /// </summary>
    public static class
#nullable disable
        SelmelixResetRequestXmlSerializer
#nullable restore
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest GetSelmelixResetRequestFromElement(this XmlElement xmlElement, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			// Reads xmlElement itself. The constructor then looks up the "target" child using the
			// resolved prefix and manager.
			return new global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest(xmlElement,defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest GetSelmelixResetRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixResetRequestFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest? TryGetSelmelixResetRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixResetRequestFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest> GetSelmelixResetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixResetRequestFromElement);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.SelmelixResetRequest> TryGetSelmelixResetRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = default, XmlNamespaceManager nsmgr = default) {
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixResetRequestFromElement);
		}
	}
