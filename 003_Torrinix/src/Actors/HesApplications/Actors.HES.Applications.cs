using System;
using System.Collections.Immutable;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications
{
	public static class HesApplicationGetControlsResponseJsonSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse GetHesApplicationGetControlsResponse(this global::System.Text.Json.JsonElement element)
		{
			return new global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse(element);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse GetHesApplicationGetControlsResponse(this global::System.Text.Json.JsonElement element, string propertyName)
		{
			return element.GetObject<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse>(propertyName, GetHesApplicationGetControlsResponse);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse TryGetHesApplicationGetControlsResponse(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, GetHesApplicationGetControlsResponse);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse> GetHesApplicationGetControlsResponseArray(this global::System.Text.Json.JsonElement element)
			=> element.GetObjectArray(GetHesApplicationGetControlsResponse);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse> GetHesApplicationGetControlsResponseArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, GetHesApplicationGetControlsResponse);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse> TryGetHesApplicationGetControlsResponseArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, GetHesApplicationGetControlsResponse);
	}
}

namespace Torrinix.Actors.HesApplications
{
	public static class HesApplicationGetControlsResponseXmlSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse GetHesApplicationGetControlsResponseFromElement(this global::System.Xml.XmlElement xmlElement, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return new global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse(
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse GetHesApplicationGetControlsResponseFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectFromElement(
					propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
					GetHesApplicationGetControlsResponseFromElement
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse TryGetHesApplicationGetControlsResponseFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
			=> xmlElement.TryGetObjectFromElement(
					propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
					GetHesApplicationGetControlsResponseFromElement
			);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse> GetHesApplicationGetControlsResponseArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationGetControlsResponseFromElement
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.HesApplicationGetControlsResponse> TryGetHesApplicationGetControlsResponseArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationGetControlsResponseFromElement
			);
		}
	}
}

namespace Torrinix.Actors.HesApplications
{
	[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RateComponent")]
	public sealed record RateComponent : global::Torrinix.Actors.HesApplications.IRateComponent, global::Torrinix.Graph.IGraphSerializable
	{
		private readonly global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.IRateComponentInterval> _intervals;
		private readonly global::Torrinix.Actors.HesApplications.IRateLimits _limits;
		private readonly global::Torrinix.Actors.HesApplications.RateType _type;

		public RateComponent(
			global::Torrinix.Actors.HesApplications.RateType type,
			global::System.Collections.Generic.IEnumerable<global::Torrinix.Actors.HesApplications.IRateComponentInterval> intervals = null,
			global::Torrinix.Actors.HesApplications.IRateLimits limits = null
		)
		{
			Intervals = intervals?.ToImmutableArray();
			Limits = limits;
			Type = type;
		}

		internal RateComponent(global::System.Text.Json.JsonElement json)
		{
			Intervals = RateComponentIntervalJsonSerializer.TryGetRateComponentIntervalArray(json, "intervals");
			Limits = RateLimitsJsonSerializer.TryGetRateLimits(json, "limits");
			Type = RateTypeJsonSerializer.GetRateType(json, "type");
		}

		internal RateComponent(global::System.Xml.XmlElement xmlElement, string defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
		{
			Intervals = RateComponentIntervalXmlSerializer.TryGetRateComponentIntervalArrayFromElement(xmlElement, "intervals", "", nsmgr);
			Limits = RateLimitsXmlSerializer.TryGetRateLimitsFromElement(xmlElement, "limits", "", nsmgr);
			Type = RateTypeXmlSerializer.GetRateTypeFromElement(xmlElement, "type", "", nsmgr);
		}

		/// <auto-generated>Serializes <c>self</c> to the specified <paramref name="writer"/>, using Json.</auto-generated>
		public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
		{
			writer.SafeWriteObjectArray<global::Torrinix.Actors.HesApplications.IRateComponentInterval>("intervals", Intervals);
			writer.SafeWriteObject<global::Torrinix.Actors.HesApplications.IRateLimits>("limits", Limits);
			writer.WriteStringEnum<global::Torrinix.Actors.HesApplications.RateType>("type", Type);
		}

		/// <auto-generated>Serializes <c>self</c> to the specified <paramref name="writer"/>, using Xml.</auto-generated>
		public async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "RateComponent", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <auto-generated>Serializes <c>self</c>'s attributes to the specified <paramref name="writer"/>, using Xml.</auto-generated>
		public global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(global::System.Xml.XmlWriter writer)
		{
			return default;
		}

		/// <auto-generated>Serializes <c>self</c>'s elements to the specified <paramref name="writer"/>, using Xml.</auto-generated>
		public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
		{
			await writer.SafeWriteObjectArrayToElementAsync<global::Torrinix.Actors.HesApplications.IRateComponentInterval>(
				"intervals",
				null,
				null,
				Intervals
			).ConfigureAwait(false);
			await writer.SafeWriteObjectToElementAsync<global::Torrinix.Actors.HesApplications.IRateLimits>(
				"limits",
				null,
				null,
				Limits
			).ConfigureAwait(false);
			await writer.WriteStringEnumToElementAsync<global::Torrinix.Actors.HesApplications.RateType>(
				"type",
				null,
				null,
				Type
			).ConfigureAwait(false);
		}

		[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("intervals")]
		[global::System.Xml.Serialization.XmlElementAttribute("intervals")]
		public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.IRateComponentInterval> Intervals { get => _intervals; init => _intervals = value; }

		[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("limits")]
		[global::System.Xml.Serialization.XmlElementAttribute("limits")]
		public global::Torrinix.Actors.HesApplications.IRateLimits Limits { get => _limits; init => _limits = value; }

		[global::System.Text.Json.Serialization.JsonPropertyNameAttribute("type")]
		[global::System.Xml.Serialization.XmlElementAttribute("type")]
		public global::Torrinix.Actors.HesApplications.RateType Type { get => _type; init => _type = value; }

		/// <auto-generated>Determines whether this instance has the same value as the specified <see cref="RateComponent"/>.</auto-generated>
		public bool Equals(RateComponent other)
		{
			return other switch
			{
				null => false,
				{ } o =>
					(Limits, Type).Equals((o.Limits, o.Type))
					&& Intervals.AreSequenceEqual(o.Intervals)
			};
		}

		/// <auto-generated>Returns the hash code for this <see cref="RateComponent"/>.</auto-generated>
		public override int GetHashCode()
			=> (Limits, Type).GetHashCode()
			+ Intervals.GetSequentalHashCode();

		/// <auto-generated>Returns a string that represents the current <see cref="RateComponent"/>.</auto-generated>
		public override string ToString()
		{
			var builder = new global::System.Text.StringBuilder();
			builder.Append("RateComponent");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <auto-generated>Writes the contents of <see cref="RateComponent"/> to a string</auto-generated>
		private bool PrintMembers(global::System.Text.StringBuilder builder)
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("Intervals = ");
			builder.Append(Intervals);
			builder.Append(", Limits = ");
			builder.Append(Limits);
			builder.Append(", Type = ");
			builder.Append(Type);
			return true;
		}

		private RateComponent(global::Torrinix.Actors.HesApplications.RateComponent original)
		{
			this._intervals = original._intervals;
			this._limits = original._limits;
			this._type = original._type;
		}
	}
}

namespace Torrinix.Actors.HesApplications
{
	public static class RateComponentJsonSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent GetRateComponent(this global::System.Text.Json.JsonElement element)
		{
			return new global::Torrinix.Actors.HesApplications.RateComponent(element);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent GetRateComponent(this global::System.Text.Json.JsonElement element, string propertyName)
		{
			return element.GetObject<global::Torrinix.Actors.HesApplications.RateComponent>(propertyName, GetRateComponent);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent TryGetRateComponent(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, GetRateComponent);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.RateComponent> GetRateComponentArray(this global::System.Text.Json.JsonElement element)
			=> element.GetObjectArray(GetRateComponent);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.RateComponent> GetRateComponentArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, GetRateComponent);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.RateComponent> TryGetRateComponentArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, GetRateComponent);
	}
}

namespace Torrinix.Actors.HesApplications
{
	public static class RateComponentXmlSerializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent GetRateComponentFromElement(this global::System.Xml.XmlElement xmlElement, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return new global::Torrinix.Actors.HesApplications.RateComponent(
				xmlElement,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns")
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent GetRateComponentFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectFromElement(
					propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
					GetRateComponentFromElement
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.HesApplications.RateComponent TryGetRateComponentFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
			=> xmlElement.TryGetObjectFromElement(
					propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
					GetRateComponentFromElement
			);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.RateComponent> GetRateComponentArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
				GetRateComponentFromElement
			);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.HesApplications.RateComponent> TryGetRateComponentArrayFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = null, global::System.Xml.XmlNamespaceManager nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? global::System.Xml.XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
				GetRateComponentFromElement
			);
		}
	}
}
