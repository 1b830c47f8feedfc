/*
 * Holds one data point as an immutable record: two required long date values and two optional
 * double savings values. It moves that record between its properties, JSON and XML in the 2030.5
 * namespace. Three constructors fill the same four properties from plain values, from a
 * JsonElement or from an XmlElement. ToJson and WriteXmlElementsAsync write the properties back
 * under the same lowercase-first keys, so a key renamed in a reader must be renamed in the
 * matching writer for a round trip to work. ToString builds its own text through PrintMembers
 * instead of using the record's generated text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
	/// <summary>
	/// ToXmlAsync hard-codes the same element name and namespace, so a change to this attribute
	/// must also be made there.
	/// </summary>
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergySavingDataPoint")]
	public sealed record EnergySavingDataPoint : IEnergySavingDataPoint, IGraphSerializable
	{
		/// <summary>
		/// The end date comes before the start date, unlike the property order, so a positional
		/// call new EnergySavingDataPoint(200, 100) gives EndDate 200 and StartDate 100; both
		/// savings default to null.
		/// </summary>
		public EnergySavingDataPoint(long endDate, long startDate, double? cO2Saving = null, double? energySaving = null)
		: base()
		{
			this.CO2Saving = cO2Saving;
			this.EndDate = endDate;
			this.EnergySaving = energySaving;
			this.StartDate = startDate;
		}
		/// <summary>
		/// The dates go through the Get helpers into long properties, and the savings go through
		/// the TryGet helpers into nullable doubles; the keys are the same strings ToJson writes.
		/// </summary>
		internal EnergySavingDataPoint(JsonElement json)
		: base()
		{
			this.CO2Saving = json.TryGetDouble("cO2Saving");
			this.EndDate = json.GetInt64("endDate");
			this.EnergySaving = json.TryGetDouble("energySaving");
			this.StartDate = json.GetInt64("startDate");
		}
		/// <summary>
		/// This uses the same required and optional split as the JSON constructor, with each child
		/// looked up by name through defaultPrefix and nsmgr; defaultPrefix is passed on unchanged,
		/// even when it is null.
		/// </summary>
		internal EnergySavingDataPoint(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
		: base()
		{
			this.CO2Saving = xmlElement.TryGetDoubleFromElement(propertyName: "cO2Saving", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
			this.EndDate = xmlElement.GetInt64FromElement(propertyName: "endDate", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
			this.EnergySaving = xmlElement.TryGetDoubleFromElement(propertyName: "energySaving", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
			this.StartDate = xmlElement.GetInt64FromElement(propertyName: "startDate", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		}
		/// <summary>
		/// Writes the JSON representation.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			// Only the four properties are written, with no start or end of an object, so the
			// caller must already have opened an object on the writer; the nullable savings go
			// through SafeWriteDouble.
			writer.SafeWriteDouble("cO2Saving", this.CO2Saving);
			writer.WriteInt64("endDate", this.EndDate);
			writer.SafeWriteDouble("energySaving", this.EnergySaving);
			writer.WriteInt64("startDate", this.StartDate);
		}
		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// Attributes are written before any child because XmlWriter accepts attributes only
			// while the start tag is still open.
			await writer.WriteStartElementAsync(prefix: null, localName: "EnergySavingDataPoint", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
		/// <summary>
		/// Writes the XML attributes.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			// No attributes exist, so this returns a completed ValueTask and leaves the writer
			// untouched.
			return default;
		}
		/// <summary>
		/// Writes the XML elements.
		/// </summary>
		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			// Children are written with null prefix and namespace arguments, in the same key order
			// as ToJson.
			await writer.SafeWriteDoubleToElementAsync("cO2Saving", null, null, this.CO2Saving).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteInt64ToElementAsync("endDate", null, null, this.EndDate).ConfigureAwait(continueOnCapturedContext: false);
			await writer.SafeWriteDoubleToElementAsync("energySaving", null, null, this.EnergySaving).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteInt64ToElementAsync("startDate", null, null, this.StartDate).ConfigureAwait(continueOnCapturedContext: false);
		}
		[JsonPropertyName("cO2Saving")]
		[XmlElement("cO2Saving")]
		public double? CO2Saving { get; init; }
		[JsonPropertyName("endDate")]
		[XmlElement("endDate")]
		public long EndDate { get; init; }
		[JsonPropertyName("energySaving")]
		[XmlElement("energySaving")]
		public double? EnergySaving { get; init; }
		[JsonPropertyName("startDate")]
		[XmlElement("startDate")]
		public long StartDate { get; init; }
		/// <summary>
		/// For EndDate 200, StartDate 100 and no savings, the result is "EnergySavingDataPoint {
		/// CO2Saving = , EndDate = 200, EnergySaving = , StartDate = 100 }", because a Nullable
		/// with no value prints as an empty string.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("EnergySavingDataPoint");
			builder.Append(" { ");
			// PrintMembers always returns true, so the space before the closing brace is always
			// added.
			if (this.PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}
		private bool PrintMembers(StringBuilder builder)
		{
			// When the stack is nearly exhausted, this throws InsufficientExecutionStackException
			// rather than letting a stack overflow end the process.
			RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("CO2Saving = ");
			builder.Append(this.CO2Saving.ToString());
			builder.Append(", EndDate = ");
			builder.Append(this.EndDate.ToString());
			builder.Append(", EnergySaving = ");
			builder.Append(this.EnergySaving.ToString());
			builder.Append(", StartDate = ");
			builder.Append(this.StartDate.ToString());
			return true;
		}
	}
}
