/*
 * Defines the abstract base for application configuration definitions and reads and writes it as
 * JSON and XML, keyed by a "type" discriminator. Derived records supply Type. The base
 * constructors check an incoming "type" against it and read the optional trial start and end
 * dates, while ToJson and the XML writers emit those dates and the discriminator. The two static
 * serializer classes read "type" first and hand the element to the reader for DerFlexibility,
 * EvAvailabilityForecast, LoadForecast or SolarForecast, throwing JsonException for any other
 * value. Their property and array overloads pass that dispatcher to generic object helpers, so
 * each object is resolved by its own discriminator.
 */
#nullable disable

using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Configuration
{
    /// <summary>
    /// Each concrete configuration fixes Type, and both the JSON and XML forms carry it as a child
    /// named "type" beside "trial_e" and "trial_s".
    /// </summary>
    [XmlTypeAttribute(TypeName = "ApplicationConfigurationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public abstract record ApplicationConfigurationDefinition :
        IApplicationConfigurationDefinition,
        IGraphSerializable
    {
        /// <summary>
        /// The JSON and XML constructors below read this before the derived constructor body runs,
        /// so an override must not depend on state set in that body.
        /// </summary>
        [JsonPropertyName("type")]
        [XmlElement("type")]
        public abstract HesApplicationType Type {
            get;
        }

        /// <summary>
        /// Constructor for building an instance in code: both dates may be null, and no order
        /// between start and end is checked.
        /// </summary>
        protected ApplicationConfigurationDefinition(DateTimeOffset? trialEndDate = default, DateTimeOffset? trialStartDate = default)
        {
            TrialEndDate = trialEndDate;
            TrialStartDate = trialStartDate;
        }


        /// <summary>
        /// Trial end, stored under "trial_e"; it stays null when the property or element is absent.
        /// </summary>
        [JsonPropertyName("trial_e")]
        [XmlElement("trial_e")]
        public DateTimeOffset? TrialEndDate { get; init; }


        /// <summary>
        /// Trial start, stored under "trial_s"; it is null when absent, like the end date.
        /// </summary>
        [JsonPropertyName("trial_s")]
        [XmlElement("trial_s")]
        public DateTimeOffset? TrialStartDate { get; init; }

        /// <summary>
        /// Rejects JSON whose "type" differs from this record's Type before reading anything else,
        /// so a payload handed to the wrong derived constructor fails with JsonException. Missing
        /// dates come back null through the TryGet reads.
        /// </summary>
        protected ApplicationConfigurationDefinition(JsonElement json) 
        {
            if (json.GetHesApplicationType("type") != Type)
                throw new JsonException("Invalid discriminator specified.");

            TrialEndDate = json.TryGetDateTimeOffset("trial_e");
            TrialStartDate = json.TryGetDateTimeOffset("trial_s");
        }

		/// <summary>
		/// XML counterpart of the JSON constructor: "type" is looked up with an empty prefix, while
		/// the dates use defaultPrefix, all through nsmgr. A mismatch also throws JsonException.
		/// </summary>
		protected ApplicationConfigurationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			if (xmlElement.GetHesApplicationTypeFromElement("type", "", nsmgr) != Type)
				throw new JsonException("Invalid discriminator specified.");

			TrialEndDate = xmlElement.TryGetDateTimeOffsetFromElement("trial_e", defaultPrefix, nsmgr);
			TrialStartDate = xmlElement.TryGetDateTimeOffsetFromElement("trial_s", defaultPrefix, nsmgr);
		}

		/// <summary>
		/// Writes only this base's properties into an object that the caller or an override has
		/// already opened; it emits no start or end token itself.
		/// </summary>
		public virtual void ToJson(Utf8JsonWriter writer)
		{
			writer.SafeWriteDateTimeOffset("trial_e", TrialEndDate);
			writer.SafeWriteDateTimeOffset("trial_s", TrialStartDate);
			writer.WriteStringEnum("type", Type);
		}

		/// <summary>
		/// Wraps the output in an ApplicationConfigurationDefinition element in the 2030.5
		/// namespace. The attribute hook runs before the element hook because XmlWriter accepts
		/// attributes only before any child content.
		/// </summary>
		public virtual async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "ApplicationConfigurationDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}


		/// <summary>
		/// Returns an already completed ValueTask, so the base adds no attributes; overrides can
		/// write theirs here.
		/// </summary>
		public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return default;
		}


		/// <summary>
		/// Children are written in the order trial_e, trial_s, type, with null prefix and namespace
		/// passed to the helpers; overrides can extend this list.
		/// </summary>
		public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			await writer.SafeWriteDateTimeOffsetToElementAsync("trial_e", null, null, TrialEndDate).ConfigureAwait(false);
			await writer.SafeWriteDateTimeOffsetToElementAsync("trial_s", null, null, TrialStartDate).ConfigureAwait(false);
			await writer.WriteStringEnumToElementAsync("type", null, null, Type).ConfigureAwait(false);
		}
	}



	/// <summary>
	/// Reads a polymorphic definition from JSON by dispatching on its "type" property.
	/// </summary>
	public static class ApplicationConfigurationDefinitionJsonSerializer
	{
		public static ApplicationConfigurationDefinition GetApplicationConfigurationDefinition(this JsonElement element)
		{
			// Reads "type" once to choose the derived reader. For example, LoadForecast routes to
			// GetLoadForecastAppConfigurationDefinition. Any unlisted value throws, and "type" is
			// read again to build the message.
			return (element.GetHesApplicationType("type")) switch
			{
				HesApplicationType.DerFlexibility => element.GetDerFlexibilityAppConfigurationDefinition(),
				HesApplicationType.EvAvailabilityForecast => element.GetEvAvailabilityForecastAppConfigurationDefinition(),
				HesApplicationType.LoadForecast => element.GetLoadForecastAppConfigurationDefinition(),
				HesApplicationType.SolarForecast => element.GetSolarForecastAppConfigurationDefinition(),
				_ => throw new JsonException($"Invalid virtual discriminator: '{element.GetHesApplicationType("type")}'.")

			};
		}

		/// <summary>
		/// Each overload below passes the dispatcher to a generic helper, so a single object and
		/// every array element are each routed by their own "type".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ApplicationConfigurationDefinition GetApplicationConfigurationDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetApplicationConfigurationDefinition);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ApplicationConfigurationDefinition TryGetApplicationConfigurationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetApplicationConfigurationDefinition);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ApplicationConfigurationDefinition> GetApplicationConfigurationDefinitionArray(this JsonElement element) => element.GetObjectArray(GetApplicationConfigurationDefinition);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ApplicationConfigurationDefinition> GetApplicationConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetApplicationConfigurationDefinition);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ApplicationConfigurationDefinition> TryGetApplicationConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetApplicationConfigurationDefinition);
	}

	/// <summary>
	/// XML counterpart of the JSON dispatcher. The prefix defaults to "ns", and a namespace manager
	/// is built when none is supplied.
	/// </summary>
	public static class ApplicationConfigurationDefinitionXmlSerializer
	{
		/// <summary>
		/// Creates the object from the element, choosing its type by the "type" discriminator
		/// </summary>
		/// <param name="xmlElement">The element</param>
		public static ApplicationConfigurationDefinition GetApplicationConfigurationDefinitionFromElement(
			this XmlElement xmlElement,
			string defaultPrefix = null,
			XmlNamespaceManager nsmgr = null
			)
		{
			// With both optional arguments null, "type" is read with prefix "ns" through a manager
			// from DefaultNamespaceManager("ns").
			var discriminator = xmlElement.GetHesApplicationTypeFromElement("type", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"));

			switch (discriminator)
			{
				// The derived readers get "ns" in place of a null prefix, but they get nsmgr
				// exactly as passed, including null.
				case HesApplicationType.DerFlexibility: return xmlElement.GetDerFlexibilityAppConfigurationDefinitionFromElement(defaultPrefix ?? "ns", nsmgr);
				case HesApplicationType.EvAvailabilityForecast: return xmlElement.GetEvAvailabilityForecastAppConfigurationDefinitionFromElement(defaultPrefix ?? "ns", nsmgr);
				case HesApplicationType.LoadForecast: return xmlElement.GetLoadForecastAppConfigurationDefinitionFromElement(defaultPrefix ?? "ns", nsmgr);
				case HesApplicationType.SolarForecast: return xmlElement.GetSolarForecastAppConfigurationDefinitionFromElement(defaultPrefix ?? "ns", nsmgr);
				// Any unlisted discriminator throws JsonException. The value is read a second
				// time, with the same defaults, only to put it in the message.
				default: throw new JsonException($"Invalid virtual discriminator: '{xmlElement.GetHesApplicationTypeFromElement("type", defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns"))}'.");
			}
		}

		/// <summary>
		/// Fetches the type of object from the child property name
		/// </summary>
		/// <param name="xmlElement">The parent element</param>
		/// <param name="propertyName">The child property name</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ApplicationConfigurationDefinition GetApplicationConfigurationDefinitionFromElement(
			this XmlElement xmlElement,
			string propertyName,
			string defaultPrefix = null,
			XmlNamespaceManager nsmgr = null
			) 
			=> xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationConfigurationDefinitionFromElement);

		/// <summary>
		/// Fetches the type of object from the child property name
		/// </summary>
		/// <param name="xmlElement">The parent element</param>
		/// <param name="propertyName">The child property name</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ApplicationConfigurationDefinition TryGetApplicationConfigurationDefinitionFromElement(
			this XmlElement xmlElement,
			string propertyName,
			string defaultPrefix = null,
			XmlNamespaceManager nsmgr = null
			)
			=> xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationConfigurationDefinitionFromElement);

		/// <summary>
		/// Fetches the type array of object from the child property array name
		/// </summary>
		/// <param name="xmlElement">The parent element</param>
		/// <param name="propertyName">The child property name</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ApplicationConfigurationDefinition> GetApplicationConfigurationDefinitionArrayFromElement(
			this XmlElement xmlElement,
			string propertyName,
			string defaultPrefix = null,
			XmlNamespaceManager nsmgr = null
			)
			=> xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationConfigurationDefinitionFromElement);

		/// <summary>
		/// Fetches the type array of object from the child property array name
		/// </summary>
		/// <param name="xmlElement">The parent element</param>
		/// <param name="propertyName">The child property name</param>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ApplicationConfigurationDefinition> TryGetApplicationConfigurationDefinitionArrayFromElement(
			this XmlElement xmlElement,
			string propertyName,
			string defaultPrefix = null,
			XmlNamespaceManager nsmgr = null
			)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetApplicationConfigurationDefinitionFromElement);
	}

}
