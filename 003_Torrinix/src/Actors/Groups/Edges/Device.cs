/*
 * Represents an outgoing graph edge with the fixed relationship "Actors/Groups/Device" that adds
 * an optional end date and a required start date to the EdgeOut members. Instances come from the
 * public constructor or from JSON or XML through the internal constructors, and ToJson and
 * ToXmlAsync write them back. Every path handles the base members first and then the two dates.
 * Equality, hashing and ToString follow the same base-then-dates chain.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors;
using Torrinix.Actors.Groups;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Groups.Edges
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Device")]
	public sealed record Device : EdgeOut, IDevice
	{
		private readonly DateTimeOffset? _effectiveEndDate;

		private readonly DateTimeOffset _effectiveStartDate;

		[JsonPropertyName("effectiveEndDate")]
		[XmlElement("effectiveEndDate")]
		public DateTimeOffset? EffectiveEndDate
		{
			get
			{
				return _effectiveEndDate;
			}

			init
			{
                _effectiveEndDate = value;
            }
		}

		[JsonPropertyName("effectiveStartDate")]
		[XmlElement("effectiveStartDate")]
		public DateTimeOffset EffectiveStartDate
		{
			get
			{
				return _effectiveStartDate;
			}

			init
			{
                _effectiveStartDate = value;
            }
		}

		/// <summary>
		/// A constant, so every Device reports the same relationship however it was built, and no
		/// constructor sets it.
		/// </summary>
		[JsonPropertyName("r")]
		[XmlElement("r")]
		public override string Relationship
		{
			get
			{
				return "Actors/Groups/Device";
			}
		}

		/// <summary>
		/// Reports Device as the type that record equality compares, so a Device does not equal
		/// another EdgeOut-derived record that has the same base values.
		/// </summary>
		protected override Type EqualityContract
		{
			get
			{
				return typeof(Device);
			}
		}

		public Device(DateTimeOffset effectiveStartDate, Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId, DateTimeOffset? effectiveEndDate = null)
			: base(id, relatedPartitionKey, sinkId, vertexId)
		{
			EffectiveEndDate = effectiveEndDate;
			EffectiveStartDate = effectiveStartDate;
		}

		/// <summary>
		/// The end date uses the Try reader to match its nullable type, while the start date uses
		/// the required reader; the base constructor reads the inherited members first.
		/// </summary>
		internal Device(JsonElement json)
			: base(json)
		{
			EffectiveEndDate = json.TryGetDateTimeOffset("effectiveEndDate");
			EffectiveStartDate = json.GetDateTimeOffset("effectiveStartDate");
		}

		/// <summary>
		/// Same split as the JSON constructor; defaultPrefix and nsmgr resolve the child element
		/// names in the element's namespace.
		/// </summary>
		internal Device(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
		{
			EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement("effectiveEndDate", defaultPrefix, nsmgr);
			EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement("effectiveStartDate", defaultPrefix, nsmgr);
		}

		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
			writer.SafeWriteDateTimeOffset("effectiveEndDate", EffectiveEndDate);
			writer.WriteDateTimeOffset("effectiveStartDate", EffectiveStartDate);
		}

		/// <summary>
		/// Attributes are written right after the start element and before any child, because
		/// XmlWriter rejects attributes once element content has begun.
		/// </summary>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "Device", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Children are written in this order: base elements, then effectiveEndDate, then
		/// effectiveStartDate; the Safe writer takes the nullable end date.
		/// </summary>
		public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			await base.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.SafeWriteDateTimeOffsetToElementAsync("effectiveEndDate", null, null, EffectiveEndDate).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteDateTimeOffsetToElementAsync("effectiveStartDate", null, null, EffectiveStartDate).ConfigureAwait(continueOnCapturedContext: false);
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("Device");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <summary>
		/// Appends ", " only if the base printed something. A missing end date prints as empty
		/// text, because a Nullable&lt;T&gt; without a value returns "" from ToString, giving
		/// "EffectiveEndDate = , EffectiveStartDate = ...". Returning true makes ToString add a
		/// space before the closing brace.
		/// </summary>
		protected override bool PrintMembers(StringBuilder builder)
		{
			if (base.PrintMembers(builder))
			{
				builder.Append(", ");
			}
			builder.Append("EffectiveEndDate = ");
			builder.Append(EffectiveEndDate.ToString());
			builder.Append(", EffectiveStartDate = ");
			builder.Append(EffectiveStartDate.ToString());
			return true;
		}

		/// <summary>
		/// Folds the base hash, then the end date, then the start date by multiply-and-add, using
		/// exactly the fields Equals compares so equal records hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return (((base.GetHashCode() * -1521134295) + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(_effectiveEndDate)) * -1521134295) + EqualityComparer<DateTimeOffset>.Default.GetHashCode(_effectiveStartDate);
		}

		/// <summary>
		/// Order is reference identity, then base state, then each date; a null end date matches
		/// only another null end date.
		/// </summary>
		public bool Equals(Device other)
		{
			if ((object)this == other)
			{
				return true;
			}
			if (!base.Equals((EdgeOut)other))
			{
				return false;
			}
			if (!EqualityComparer<DateTimeOffset?>.Default.Equals(_effectiveEndDate, other._effectiveEndDate))
			{
				return false;
			}
			if (!EqualityComparer<DateTimeOffset>.Default.Equals(_effectiveStartDate, other._effectiveStartDate))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Used by with-expressions; copies the backing fields directly rather than through the
		/// init setters.
		/// </summary>
		private Device(Device original)
			: base(original)
		{
			_effectiveEndDate = original._effectiveEndDate;
			_effectiveStartDate = original._effectiveStartDate;
		}
	}
}
