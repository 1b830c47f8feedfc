/*
 * Models a request for the reporting stations nearest a location, optionally narrowed by start and
 * end dates and a list of weather parameters, and converts it to and from JSON and XML. The two
 * static classes add extension methods on JsonElement and XmlElement that end in the record's
 * internal constructors, either directly or through shared GetObject and array helpers that
 * receive the single-element method as a delegate. The XML helpers supply the prefix "ns" and a
 * namespace manager for the record's namespace when the caller passes none. ToJson and ToXmlAsync
 * write the four members in the same order the constructors read them. Equality compares the dates
 * and Location as a tuple and Parameters through AreSequenceEqual, and GetHashCode adds a sequence
 * hash to the tuple hash, so these two methods must change together.
 */
using System;
using System.Collections.Immutable;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests
{
    /// <summary>
    /// The overloads taking a property name pass the single-element overload to the shared helpers
    /// as a delegate, so the internal JSON constructor stays the one place where a request is built
    /// from JSON.
    /// </summary>
    public static class GetNearestStationsRequestJsonSerializer
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest GetGetNearestStationsRequest(
            this System.Text.Json.JsonElement element
            ) => new(element);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest GetGetNearestStationsRequest(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.GetObject(propertyName, GetGetNearestStationsRequest);
        /// <summary>
        /// Try variants declare a nullable result, so callers must be ready for null where the Get
        /// overloads return a non-null record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest? TryGetGetNearestStationsRequest(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.TryGetObject(propertyName, GetGetNearestStationsRequest);
        /// <summary>
        /// Array readers use the same single-element method as their converter, so changing how one
        /// request is read also changes how arrays are read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<GetNearestStationsRequest> GetGetNearestStationsRequestArray(
            this System.Text.Json.JsonElement element
            ) => element.GetObjectArray(GetGetNearestStationsRequest);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<GetNearestStationsRequest> GetGetNearestStationsRequestArray(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.GetObjectArray(propertyName, GetGetNearestStationsRequest);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<GetNearestStationsRequest>? TryGetGetNearestStationsRequestArray(
            this System.Text.Json.JsonElement element,
            string? propertyName
            ) => element.TryGetObjectArray(propertyName, GetGetNearestStationsRequest);
    }
    /// <summary>
    /// A missing prefix becomes "ns", and a missing namespace manager is built by
    /// DefaultNamespaceManager for that same prefix and the record's namespace, so callers may pass
    /// neither.
    /// </summary>
    public static class GetNearestStationsRequestXmlSerializer
    {
        /// <summary>
        /// The defaults are resolved before the internal XML constructor runs because that
        /// constructor takes the prefix and manager as non-nullable arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest GetGetNearestStationsRequestFromElement(
            this System.Xml.XmlElement xmlElement,
            string? defaultPrefix = default,
            System.Xml.XmlNamespaceManager? nsmgr = default
            ) => new (
                xmlElement,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
            );
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest GetGetNearestStationsRequestFromElement(
            this System.Xml.XmlElement xmlElement,
            string? propertyName,
            string? defaultPrefix = default,
            System.Xml.XmlNamespaceManager? nsmgr = default
            ) => xmlElement.GetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetGetNearestStationsRequestFromElement
            );
        /// <summary>
        /// The property-name overloads differ only in which shared helper they call; prefix,
        /// manager and converter arguments are the same in all four.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static GetNearestStationsRequest? TryGetGetNearestStationsRequestFromElement(
            this System.Xml.XmlElement xmlElement,
            string? propertyName,
            string? defaultPrefix = default,
            System.Xml.XmlNamespaceManager? nsmgr = default
            ) => xmlElement.TryGetObjectFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetGetNearestStationsRequestFromElement
            );
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<GetNearestStationsRequest> GetGetNearestStationsRequestArrayFromElement(
            this System.Xml.XmlElement xmlElement,
            string? propertyName,
            string? defaultPrefix = default,
            System.Xml.XmlNamespaceManager? nsmgr = default
            ) => xmlElement.GetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetGetNearestStationsRequestFromElement
            );
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        public static System.Collections.Generic.IReadOnlyList<GetNearestStationsRequest>? TryGetGetNearestStationsRequestArrayFromElement(
            this System.Xml.XmlElement xmlElement,
            string? propertyName,
            string? defaultPrefix = default,
            System.Xml.XmlNamespaceManager? nsmgr = default
            ) => xmlElement.TryGetObjectArrayFromElement(
                propertyName,
                defaultPrefix ?? "ns",
                nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
                GetGetNearestStationsRequestFromElement
            );
    }
    /// <summary>
    /// Request to get the x nearest reporting stations.
    /// </summary>
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetNearestStationsRequest")]
    public sealed record GetNearestStationsRequest : IGetNearestStationsRequest, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize, System.IEquatable<GetNearestStationsRequest>
    {
        /// <summary>
        /// These readonly fields are assigned through the init accessors below, which C# permits,
        /// so the record cannot change after construction or a with expression.
        /// </summary>
        private readonly System.DateTimeOffset? _EndDate;
        /// <summary>
        /// Location carries no null annotation, and both the JSON and XML constructors read it with
        /// a Get call, while the other three members use Try calls.
        /// </summary>
        private readonly Torrinix.GeoEncoding.IPoint _Location;
        /// <summary>
        /// Null stands for an omitted parameter list; the public constructor keeps null as null and
        /// stores any other sequence as an immutable array.
        /// </summary>
        private readonly System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherProvider.WeatherParameter>? _Parameters;
        private readonly System.DateTimeOffset? _StartDate;
        /// <summary>
        /// Initializes a new instance of the <see cref="GetNearestStationsRequest"/> class.
        /// </summary>
        public GetNearestStationsRequest(Torrinix.GeoEncoding.IPoint location, System.DateTimeOffset? endDate = default, System.Collections.Generic.IEnumerable<Torrinix.Actors.Weather.WeatherProvider.WeatherParameter>? parameters = default, System.DateTimeOffset? startDate = default)
        {
            EndDate = endDate;
            Location = location;
            // ToImmutableArray enumerates the caller's sequence once and keeps its own copy:
            // passing a List of two parameters and then adding a third to that List still leaves
            // Parameters with two.
            Parameters = parameters?.ToImmutableArray();
            StartDate = startDate;
        }
        /// <summary>
        /// Properties are read by their camel-case names; endDate, parameters and startDate go
        /// through Try readers into nullable members.
        /// </summary>
        internal GetNearestStationsRequest(System.Text.Json.JsonElement json)
        {
            EndDate = json.TryGetDateTimeOffset("endDate");
            Location = Torrinix.GeoEncoding.PointJsonSerializer.GetPoint(json, "location");
            Parameters = Torrinix.Actors.Weather.WeatherProvider.WeatherParameterJsonSerializer.TryGetWeatherParameterArray(json, "parameters");
            StartDate = json.TryGetDateTimeOffset("startDate");
        }
        /// <summary>
        /// The caller's defaultPrefix is passed on only for the two date elements; location and
        /// parameters receive an empty prefix argument with the same namespace manager.
        /// </summary>
        internal GetNearestStationsRequest(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
        {
            EndDate = xmlElement.TryGetDateTimeOffsetFromElement("endDate", defaultPrefix, nsmgr);
            Location = Torrinix.GeoEncoding.PointXmlSerializer.GetPointFromElement(xmlElement, "location", "", nsmgr);
            Parameters = xmlElement.TryGetWeatherParameterArrayFromElement("parameters", "", nsmgr);
            StartDate = xmlElement.TryGetDateTimeOffsetFromElement("startDate", defaultPrefix, nsmgr);
        }
        /// <inheritdoc/>
        public void ToJson(System.Text.Json.Utf8JsonWriter writer)
        {
            // Only property pairs are written, not the start or end of an object, so the caller
            // must already have opened an object on the writer.
            writer.SafeWriteDateTimeOffset("endDate", EndDate);
            writer.WriteObject("location", Location);
            writer.SafeWriteStringEnumArray("parameters", Parameters);
            writer.SafeWriteDateTimeOffset("startDate", StartDate);
        }
        /// <inheritdoc/>
        public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // Attributes must be written before any child element on an XmlWriter, which is why
            // WriteXmlAttributesAsync runs before WriteXmlElementsAsync.
            await writer.WriteStartElementAsync(default, "GetNearestStationsRequest", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        /// <inheritdoc/>
        public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
        {
            // The record has no XML attributes, so this returns an already completed task without
            // writing.
            return ValueTask.CompletedTask;
        }
        /// <inheritdoc/>
        public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
        {
            // Prefix and namespace are left as default for every child element; the order matches
            // ToJson and the XML constructor.
            await writer.SafeWriteDateTimeOffsetToElementAsync("endDate", default, default, EndDate).ConfigureAwait(false);
            await writer.WriteObjectToElementAsync("location", default, default, Location).ConfigureAwait(false);
            await writer.SafeWriteStringEnumArrayToElementAsync("parameters", default, default, Parameters).ConfigureAwait(false);
            await writer.SafeWriteDateTimeOffsetToElementAsync("startDate", default, default, StartDate).ConfigureAwait(false);
        }
        /// <summary>
        /// Gets the initial value of the <see cref="EndDate"/> property.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute(@"endDate")]
        [global::System.Xml.Serialization.XmlElementAttribute("endDate")]
        public System.DateTimeOffset? EndDate
        {
            get => _EndDate;
            init => _EndDate = value;
        }
        /// <summary>
        /// Gets the initial value of the <see cref="Location"/> property.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute(@"location")]
        [global::System.Xml.Serialization.XmlElementAttribute("location")]
        public Torrinix.GeoEncoding.IPoint Location
        {
            get => _Location;
            init => _Location = value;
        }
        ///<inheritdoc cref="IGetNearestStationsRequest.Parameters"/>
        /// <summary>
        /// Gets the initial value of the <see cref="Parameters"/> property.
        /// </summary>
        /// <value>When specified, limits the response to reporting stations containing the requested parameters. When omitted, no station selection criteria is specified per this parameter.</value>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute(@"parameters")]
        [global::System.Xml.Serialization.XmlElementAttribute("parameters")]
        public System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherProvider.WeatherParameter>? Parameters
        {
            get => _Parameters;
            init => _Parameters = value;
        }
        /// <summary>
        /// Gets the initial value of the <see cref="StartDate"/> property.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyNameAttribute(@"startDate")]
        [global::System.Xml.Serialization.XmlElementAttribute("startDate")]
        public System.DateTimeOffset? StartDate
        {
            get => _StartDate;
            init => _StartDate = value;
        }
        /// <inheritdoc/>
        public bool Equals(GetNearestStationsRequest? other) => other is not null
            && ((System.Collections.IStructuralEquatable)(EndDate, Location, StartDate)).Equals((other.EndDate, other.Location, other.StartDate), System.Collections.StructuralComparisons.StructuralEqualityComparer)
            && Parameters.AreSequenceEqual(other.Parameters);
        /// <inheritdoc/>
        public override int GetHashCode() => (EndDate, Location, StartDate).GetHashCode()
            + Parameters.GetSequentalHashCode();
        /// <inheritdoc/>
        public override string ToString()
        {
            // With both dates and Parameters null the result is "GetNearestStationsRequest {
            // EndDate = , Location = <Location text>, Parameters = , StartDate =  }", because a
            // null nullable prints as empty text and StringBuilder.Append adds nothing for a null
            // object.
            var builder = new System.Text.StringBuilder();
            builder.Append(@"GetNearestStationsRequest");
            builder.Append(@" { ");
            // PrintMembers returns true on every path, so the space before the closing brace is
            // always added.
            if (PrintMembers(builder))
            {
                builder.Append(@" ");
            }
            builder.Append(@"}");
            return builder.ToString();
        }
        private bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted,
            // stopping a deeply nested chain of ToString calls through Location before it
            // overflows the stack.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append(@"EndDate = ");
            builder.Append(EndDate.ToString());
            builder.Append(@", Location = ");
            builder.Append(Location);
            builder.Append(@", Parameters = ");
            builder.Append(Parameters);
            builder.Append(@", StartDate = ");
            builder.Append(StartDate.ToString());
            return true;
        }
        /// <summary>
        /// Called for with expressions; fields are copied one by one, so the copy shares the same
        /// Location object and Parameters list as the original.
        /// </summary>
        private GetNearestStationsRequest(GetNearestStationsRequest original)
        {
            _EndDate = original._EndDate;
            _Location = original._Location;
            _Parameters = original._Parameters;
            _StartDate = original._StartDate;
        }
    }
}
