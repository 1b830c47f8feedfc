#nullable enable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Configurations {
    [XmlType("DerFlexibilityAppConfigurationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record DerFlexibilityAppConfigurationDefinition : global::Torrinix.Actors.Configuration.ApplicationConfigurationDefinition, global::Torrinix.Actors.HesApplications.Configurations.IDerFlexibilityAppConfigurationDefinition
    {
        #region Properties
        
        [JsonPropertyName("enrollmentLastUpdate")]
        [XmlElement("enrollmentLastUpdate")]
        public DateTimeOffset? EnrollmentStateLastUpdatedDate { get; init; }

        [JsonPropertyName("hesAccessLastUpdate")]
        [XmlElement("hesAccessLastUpdate")]
        public DateTimeOffset? HesAccessStateLastUpdatedDate { get; init; }

        [JsonPropertyName("hesState")]
        [XmlElement("hesState")]
        public HesAccessStates? HesAccessState { get; init; }

        [JsonPropertyName("state")]
        [XmlElement("state")]
        public EnrollmentState? EnrollmentState { get; init; }

        [JsonPropertyName("type")]
        [XmlElement("type")]
        public override global::Torrinix.Actors.Configuration.HesApplicationType Type
        {
            get
            {
                return global::Torrinix.Actors.Configuration.HesApplicationType.DerFlexibility;
            }
        }        

        /// <inheritdoc/>
        protected override System.Type EqualityContract
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => typeof(global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition);
        }
        
        #endregion
        #region Constructors

        public DerFlexibilityAppConfigurationDefinition(
            EnrollmentState? enrollmentState = default,
            DateTimeOffset? enrollmentStateLastUpdatedDate = default,
            HesAccessStates? hesAccessState = default,
            DateTimeOffset? hesAccessStateLastUpdatedDate = default,
            DateTimeOffset? trialEndDate = default,
            DateTimeOffset? trialStartDate = default)
            : base(trialEndDate, trialStartDate)
        {
            EnrollmentStateLastUpdatedDate = enrollmentStateLastUpdatedDate;
            HesAccessStateLastUpdatedDate = hesAccessStateLastUpdatedDate;
            HesAccessState = hesAccessState;
            EnrollmentState = enrollmentState;
        }
        
        internal DerFlexibilityAppConfigurationDefinition(global::System.Text.Json.JsonElement json)
            : base(json)
        {
            EnrollmentState = EnrollmentStateJsonSerializer.TryGetEnrollmentState(json, "state");
            EnrollmentStateLastUpdatedDate = json.TryGetDateTimeOffset("enrollmentLastUpdate");
            HesAccessState = HesAccessStatesJsonSerializer.TryGetHesAccessStates(json, "hesState");
            HesAccessStateLastUpdatedDate = json.TryGetDateTimeOffset("hesAccessLastUpdate");
        }

        internal DerFlexibilityAppConfigurationDefinition(System.Xml.XmlElement xmlElement
        , string defaultPrefix
        , XmlNamespaceManager nsmgr)
            : base(xmlElement, defaultPrefix, nsmgr)
        {
            EnrollmentState = EnrollmentStateXmlSerializer.TryGetEnrollmentStateFromElement(xmlElement, "state", defaultPrefix, nsmgr);
            EnrollmentStateLastUpdatedDate = xmlElement.TryGetDateTimeOffsetFromElement("enrollmentLastUpdate", defaultPrefix, nsmgr);
            HesAccessState = HesAccessStatesXmlSerializer.TryGetHesAccessStatesFromElement(xmlElement, "hesState", defaultPrefix, nsmgr);
            HesAccessStateLastUpdatedDate = xmlElement.TryGetDateTimeOffsetFromElement("hesAccessLastUpdate", defaultPrefix, nsmgr);
        }
        #endregion
        #region Methods
        /// <inheritdoc/>
        public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
        {
            base.ToJson(writer);
            writer.SafeWriteDateTimeOffset("enrollmentLastUpdate", EnrollmentStateLastUpdatedDate);
            writer.SafeWriteDateTimeOffset("hesAccessLastUpdate", HesAccessStateLastUpdatedDate);
            writer.SafeWriteStringEnum<HesAccessStates>("hesState", HesAccessState);
            writer.SafeWriteStringEnum<EnrollmentState>("state", EnrollmentState);
        }        
                    
        public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "DerFlexibilityAppConfigurationDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <inheritdoc/>
        public override async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.SafeWriteDateTimeOffsetToElementAsync("enrollmentLastUpdate", null, null, EnrollmentStateLastUpdatedDate).ConfigureAwait(false);
            await writer.SafeWriteDateTimeOffsetToElementAsync("hesAccessLastUpdate", null, null, HesAccessStateLastUpdatedDate).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync<HesAccessStates>("hesState", null, null, HesAccessState).ConfigureAwait(false);
            await writer.SafeWriteStringEnumToElementAsync<EnrollmentState>("state", null, null, EnrollmentState).ConfigureAwait(false);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            builder.Append(nameof(global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition));
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        
        /// <inheritdoc/>
        protected override bool PrintMembers(global::System.Text.StringBuilder builder)
        {
            if(base.PrintMembers(builder))
            {
                builder.Append(", ");
            }
            builder.Append(nameof(EnrollmentStateLastUpdatedDate));
            builder.Append(" = ");
            builder.Append(EnrollmentStateLastUpdatedDate.ToString());
            builder.Append(", ");
            builder.Append(nameof(HesAccessStateLastUpdatedDate));
            builder.Append(" = ");
            builder.Append(HesAccessStateLastUpdatedDate.ToString());
            builder.Append(", ");
            builder.Append(nameof(HesAccessState));
            builder.Append(" = ");
            builder.Append(HesAccessState.ToString());
            builder.Append(", ");
            builder.Append(nameof(EnrollmentState));
            builder.Append(" = ");
            builder.Append(EnrollmentState.ToString());
            return true;
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = base.GetHashCode();
                hash = (hash * -1521134295) + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(EnrollmentStateLastUpdatedDate);
                hash = (hash * -1521134295) + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(HesAccessStateLastUpdatedDate);
                hash = (hash * -1521134295) + EqualityComparer<HesAccessStates?>.Default.GetHashCode(HesAccessState);
                hash = (hash * -1521134295) + EqualityComparer<EnrollmentState?>.Default.GetHashCode(EnrollmentState);
                return hash;
            }
        }
        
        /// <inheritdoc/>
        public bool Equals(global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition? other)
            => other is not null
            && (ReferenceEquals(this, other) 
            || (base.Equals(other)
            && EqualityComparer<DateTimeOffset?>.Default.Equals(EnrollmentStateLastUpdatedDate, other.EnrollmentStateLastUpdatedDate)
            && EqualityComparer<DateTimeOffset?>.Default.Equals(HesAccessStateLastUpdatedDate, other.HesAccessStateLastUpdatedDate)
            && EqualityComparer<HesAccessStates?>.Default.Equals(HesAccessState, other.HesAccessState)
            && EqualityComparer<EnrollmentState?>.Default.Equals(EnrollmentState, other.EnrollmentState)));
        
        private DerFlexibilityAppConfigurationDefinition(global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition original) 
            : base(original)
        {
            EnrollmentStateLastUpdatedDate = original.EnrollmentStateLastUpdatedDate;
            HesAccessStateLastUpdatedDate = original.HesAccessStateLastUpdatedDate;
            HesAccessState = original.HesAccessState;
            EnrollmentState = original.EnrollmentState;
        }

        #endregion
    }
    #region JSON
    public static class DerFlexibilityAppConfigurationDefinitionJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition GetDerFlexibilityAppConfigurationDefinition(this JsonElement element) => new global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition(element);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition GetDerFlexibilityAppConfigurationDefinition(this JsonElement element, string propertyName) => element.GetObject<global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition>(propertyName, GetDerFlexibilityAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition? TryGetDerFlexibilityAppConfigurationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetDerFlexibilityAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition> GetDerFlexibilityAppConfigurationDefinitionArray(this JsonElement element) => element.GetObjectArray(GetDerFlexibilityAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition> GetDerFlexibilityAppConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetDerFlexibilityAppConfigurationDefinition);
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<global::Torrinix.Actors.HesApplications.Configurations.DerFlexibilityAppConfigurationDefinition>? TryGetDerFlexibilityAppConfigurationDefinitionArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetDerFlexibilityAppConfigurationDefinition);
    }
    #endregion
}
