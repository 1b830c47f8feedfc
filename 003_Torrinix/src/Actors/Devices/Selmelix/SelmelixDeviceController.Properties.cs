/*
 * Turns a Selmelix device controller into JSON, declares its properties with matching JSON and XML
 * names, and gives the record its equality, hashing and text form over those properties. ToJson
 * writes the base record's fields first and then one key per property, so a new property needs a
 * write call, attributes and entries in both Equals overloads, GetHashCode and PrintMembers. The
 * static Get helpers wrap a JsonElement into edge types. The nested request builder fetches a
 * controller's HesApplicationInstallation edges: it loads the controller, has it handle a
 * GetHesAppInstallationRequestMessage, checks the response, and only then runs the base collection
 * query.
 */
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.HesApplications;
using Torrinix.Actors.Responses;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Edges;
using Torrinix.Graph.Vertices;
using Torrinix.Messaging;
using Torrinix.Telemetry;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using DeviceConfiguration = Torrinix.Actors.Devices.Selmelix.Edges.DeviceConfiguration;

namespace Torrinix.Actors.Devices.Selmelix;

public partial record SelmelixDeviceController
{
    /// <summary>
    /// The base fields are written before this type's, so in the output the inherited keys come
    /// first. Several keys differ from their property names: "bootDate" holds LastBootDate,
    /// "logDate" holds LastLogRetrievalDate and "status" holds DeviceStatus, matching the
    /// JsonPropertyName attributes below.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);

        writer.SafeWriteObjectArray("activeControlStatus", ActiveControlStatus);
        writer.SafeWriteInt64("bootDate", LastBootDate);
        writer.SafeWriteString("color", Color);
        writer.SafeWriteObject("eventAvailability", EventAvailability);
        writer.SafeWriteObject("firmware", Firmware);
        writer.SafeWriteBoolean("isSim", IsSim);
        writer.SafeWriteInt64("logDate", LastLogRetrievalDate);
        // LogLevel is a non-nullable uint, so it goes through the plain WriteUInt32 and is always
        // present, with 0 when never set.
        writer.WriteUInt32("logLevel", LogLevel);
        writer.SafeWriteStringEnum("model", Model);
        writer.SafeWriteInt32("passcode", Passcode);
        // SerialNumber uses the plain Utf8JsonWriter.WriteString, which writes a JSON null when
        // the string is null.
        writer.WriteString("serialNumber", SerialNumber);
        writer.SafeWriteObject("status", DeviceStatus);
        // TransactionUpdateDefaultFrequencySec is a non-nullable int and is always written, with 0
        // as its default.
        writer.WriteInt32("transactionUpdateDefaultFrequencySec", TransactionUpdateDefaultFrequencySec);
        writer.SafeWriteBoolean("useMockData", UseMockData);

        // The configuration, address and geometry members form a second group written after the
        // device fields, so they come after them in the output.
        writer.SafeWriteObject("configuration", Configuration);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        // Location is written with WriteObject rather than the SafeWriteObject used for the other
        // object members above.
        writer.WriteObject("location", Location);
    }

    /// <summary>
    /// A fixed string exposed under "pk". It is the first item compared in Equals(SelmelixDevice)
    /// and hashed in GetHashCode, so changing it changes both results.
    /// </summary>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/Selmelix/SelmelixDevice";

    /// <summary>
    /// A list, so each equality overload treats it differently: by sequence against SelmelixDevice,
    /// by reference against another controller.
    /// </summary>
    [JsonPropertyName("activeControlStatus")]
    [XmlElement("activeControlStatus")]
    public IReadOnlyList<ISelmelixControlStatus> ActiveControlStatus { get; init; }

    [JsonPropertyName("bootDate")]
    [XmlElement("bootDate")]
    public long? LastBootDate { get; init; }

    [JsonPropertyName("color")]
    [XmlElement("color")]
    public string Color { get; init; }

    [JsonPropertyName("eventAvailability")]
    [XmlElement("eventAvailability")]
    public ISelmelixEventAvailability EventAvailability { get; init; }

    [JsonPropertyName("firmware")]
    [XmlElement("firmware")]
    public IFirmwareDefinition Firmware { get; init; }

    [JsonPropertyName("isSim")]
    [XmlElement("isSim")]
    public bool? IsSim { get; init; }

    [JsonPropertyName("logDate")]
    [XmlElement("logDate")]
    public long? LastLogRetrievalDate { get; init; }

    [JsonPropertyName("logLevel")]
    [XmlElement("logLevel")]
    public uint LogLevel { get; init; }

    [JsonPropertyName("model")]
    [XmlElement("model")]
    public DeviceModel? Model { get; init; }

    [JsonPropertyName("passcode")]
    [XmlElement("passcode")]
    public int? Passcode { get; init; }

    [JsonPropertyName("serialNumber")]
    [XmlElement("serialNumber")]
    public string SerialNumber { get; init; }

    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ISelmelixDeviceStatus DeviceStatus { get; init; }

    [JsonPropertyName("transactionUpdateDefaultFrequencySec")]
    [XmlElement("transactionUpdateDefaultFrequencySec")]
    public int TransactionUpdateDefaultFrequencySec { get; init; }

    [JsonPropertyName("useMockData")]
    [XmlElement("useMockData")]
    public bool? UseMockData { get; init; }

    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration Configuration { get; init; }

    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress Address { get; init; }

    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public IReadOnlyList<int> Elevation { get; init; }

    [JsonPropertyName("entityType")]
    [XmlElement("entityType")]
    public string EntityType { get; init; }

    [JsonPropertyName("geocodePoints")]
    [XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry> GeocodePoints { get; init; }

    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry Location { get; init; }

    /// <summary>
    /// Matches only when other is SelmelixDevice; a controller compared against a plain SelmelixDevice
    /// with the same values counts as equal here, but the record Equals(SelmelixDeviceController)
    /// below does not. The fields go in three tuples because a tuple's Equals takes at most seven
    /// items in its flat form.
    /// </summary>
    public bool Equals(SelmelixDevice? other) =>
        other is SelmelixDevice device &&
        (Type, LastBootDate, Color, EventAvailability, Firmware, IsSim, LastLogRetrievalDate).Equals(
        (device.Type, device.LastBootDate, device.Color, device.EventAvailability, device.Firmware, device.IsSim, device.LastLogRetrievalDate)) &&
        (LogLevel, Model, Passcode, SerialNumber, DeviceStatus, TransactionUpdateDefaultFrequencySec, UseMockData).Equals(
        (device.LogLevel, device.Model, device.Passcode, device.SerialNumber, device.DeviceStatus, device.TransactionUpdateDefaultFrequencySec, device.UseMockData)) &&
        (Configuration, Address, EntityType, Location).Equals((device.Configuration, device.Address, device.EntityType, device.Location)) &&
        ActiveControlStatus.AreSequenceEqual(device.ActiveControlStatus) && Elevation.AreSequenceEqual(device.Elevation) && GeocodePoints.AreSequenceEqual(device.GeocodePoints);

    /// <summary>
    /// Sums the tuple hashes and the per-list sequence hashes, so it agrees with
    /// Equals(SelmelixDevice), which compares lists by sequence. Integer addition wraps unchecked by
    /// default, so overflow cannot throw.
    /// </summary>
    public override int GetHashCode() =>
        (Type, LastBootDate, Color, EventAvailability, Firmware, IsSim, LastLogRetrievalDate).GetHashCode() +
        (LogLevel, Model, Passcode, SerialNumber, DeviceStatus, TransactionUpdateDefaultFrequencySec, UseMockData).GetHashCode() +
        (Configuration, Address, EntityType, Location).GetHashCode() + ActiveControlStatus.GetSequentalHashCode() + Elevation.GetSequentalHashCode() + GeocodePoints.GetSequentalHashCode();

    /// <summary>
    /// Builds "SelmelixDeviceController { ... }". A space goes before the closing brace only when
    /// PrintMembers reports that it wrote something. Because this type's PrintMembers always
    /// returns true, the output is "SelmelixDeviceController { ActiveControlStatus = ..., Location
    /// = ... }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("SelmelixDeviceController");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base returns true only when it wrote members, so the ", " separator goes in only
        // then and the text never starts with a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("ActiveControlStatus = ");
        // StringBuilder.Append(object) calls the list's own ToString, so this prints whatever that
        // returns, not the list's items.
        builder.Append(ActiveControlStatus);
        builder.Append(", LastBootDate = ");
        // Nullable<T>.ToString returns an empty string when there is no value, so an unset
        // LastBootDate prints as "LastBootDate = " with nothing after it. The same holds for
        // IsSim, Model, Passcode and UseMockData.
        builder.Append(LastBootDate.ToString());
        builder.Append(", Color = ");
        builder.Append(Color);
        builder.Append(", EventAvailability = ");
        builder.Append(EventAvailability);
        builder.Append(", Firmware = ");
        builder.Append(Firmware);
        builder.Append(", IsSim = ");
        builder.Append(IsSim.ToString());
        builder.Append(", LastLogRetrievalDate = ");
        builder.Append(LastLogRetrievalDate.ToString());
        builder.Append(", LogLevel = ");
        builder.Append(LogLevel.ToString());
        builder.Append(", Model = ");
        builder.Append(Model.ToString());
        builder.Append(", Passcode = ");
        builder.Append(Passcode.ToString());
        builder.Append(", SerialNumber = ");
        builder.Append(SerialNumber);
        builder.Append(", DeviceStatus = ");
        builder.Append(DeviceStatus);
        builder.Append(", TransactionUpdateDefaultFrequencySec = ");
        builder.Append(TransactionUpdateDefaultFrequencySec.ToString());
        builder.Append(", UseMockData = ");
        builder.Append(UseMockData.ToString());
        builder.Append(", Configuration = ");
        builder.Append(Configuration);
        builder.Append(", Address = ");
        builder.Append(Address);
        builder.Append(", Elevation = ");
        builder.Append(Elevation);
        builder.Append(", EntityType = ");
        builder.Append(EntityType);
        builder.Append(", GeocodePoints = ");
        builder.Append(GeocodePoints);
        builder.Append(", Location = ");
        builder.Append(Location);
        // Always true because this type always appends its members. ToString and any derived
        // PrintMembers rely on this to add their separator.
        return true;
    }

    /// <summary>
    /// Unlike Equals(SelmelixDevice), lists here go through EqualityComparer.Default, which for
    /// IReadOnlyList means reference equality. Two controllers holding equal but separate lists for
    /// ActiveControlStatus, Elevation or GeocodePoints are unequal here.
    /// </summary>
    public bool Equals(SelmelixDeviceController? other) =>
        ReferenceEquals(this, other) || base.Equals(other) &&
        EqualityComparer<IReadOnlyList<ISelmelixControlStatus>>.Default.Equals(ActiveControlStatus, other.ActiveControlStatus) &&
        EqualityComparer<long?>.Default.Equals(LastBootDate, other.LastBootDate) &&
        EqualityComparer<string>.Default.Equals(Color, other.Color) &&
        EqualityComparer<ISelmelixEventAvailability>.Default.Equals(EventAvailability, other.EventAvailability) &&
        EqualityComparer<IFirmwareDefinition>.Default.Equals(Firmware, other.Firmware) &&
        EqualityComparer<bool?>.Default.Equals(IsSim, other.IsSim) &&
        EqualityComparer<long?>.Default.Equals(LastLogRetrievalDate, other.LastLogRetrievalDate) &&
        EqualityComparer<uint>.Default.Equals(LogLevel, other.LogLevel) &&
        EqualityComparer<DeviceModel?>.Default.Equals(Model, other.Model) &&
        EqualityComparer<int?>.Default.Equals(Passcode, other.Passcode) &&
        EqualityComparer<string>.Default.Equals(SerialNumber, other.SerialNumber) &&
        EqualityComparer<ISelmelixDeviceStatus>.Default.Equals(DeviceStatus, other.DeviceStatus) &&
        EqualityComparer<int>.Default.Equals(TransactionUpdateDefaultFrequencySec, other.TransactionUpdateDefaultFrequencySec) &&
        EqualityComparer<bool?>.Default.Equals(UseMockData, other.UseMockData) &&
        EqualityComparer<IComponentConfiguration>.Default.Equals(Configuration, other.Configuration) &&
        EqualityComparer<IAddress>.Default.Equals(Address, other.Address) &&
        EqualityComparer<IReadOnlyList<int>>.Default.Equals(Elevation, other.Elevation) &&
        EqualityComparer<string>.Default.Equals(EntityType, other.EntityType) &&
        EqualityComparer<IReadOnlyList<IGeometry>>.Default.Equals(GeocodePoints, other.GeocodePoints) &&
        EqualityComparer<IGeometry>.Default.Equals(Location, other.Location);

    /// <summary>
    /// Each Get helper only wraps the element through the target type's JsonElement constructor.
    /// Nothing is parsed here.
    /// </summary>
    internal static Edges.Device GetDevice(JsonElement jsonElement) => new(jsonElement);

    /// <summary>
    /// Fully qualified because, inside this namespace, Edges resolves to the Selmelix Edges
    /// namespace, and this SelmelixDevice edge lives in Torrinix.Actors.Devices.Edges.
    /// </summary>
    internal static Torrinix.Actors.Devices.Edges.SelmelixDevice GetSelmelixDevice(JsonElement jsonElement) => new(jsonElement);

    internal static Edges.Transaction GetTransaction(JsonElement jsonElement) => new(jsonElement);

    /// <summary>
    /// DeviceConfiguration resolves to the using alias at the top of the file, so this returns the
    /// Selmelix edge type.
    /// </summary>
    internal static DeviceConfiguration GetDeviceConfiguration(JsonElement jsonElement) => new(jsonElement);

    public sealed partial class ApplicationCollectionRequestBuilder
    {
        /// <summary>
        /// The client and controller id are fixed at construction and handed to every
        /// CollectionRequest this builder creates.
        /// </summary>
        private readonly TorrinixGraphClient torrinixGraphClient;
        private readonly Guid controllerId;

        internal ApplicationCollectionRequestBuilder(Guid controllerId, TorrinixGraphClient torrinixGraphClient)
        {
            this.controllerId = controllerId;
            this.torrinixGraphClient = torrinixGraphClient;
        }

        /// <summary>
        /// Requests over this controller's installation edges that yield HesApplicationInstallation
        /// vertices. The allocator passed here decides which object is built from each result.
        /// </summary>
        public CollectionRequest<Torrinix.Actors.HesApplications.HesApplicationInstallation> Request() =>
            new(controllerId, torrinixGraphClient, HesApplications.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallation);



        /// <summary>
        /// The same query as Request, but the allocator yields HesApplicationInstallationController
        /// objects. It is internal, so only this assembly can obtain controllers this way.
        /// </summary>
        internal CollectionRequest<HesApplicationInstallationController> Controller() =>
            new(controllerId, torrinixGraphClient, HesApplications.HesApplicationInstallationJsonSerializer.GetHesApplicationInstallationController);

        public partial record CollectionRequest<T> : EdgeCollectionRequest<Edges.HesApplicationInstallation, T, CollectionRequest<T>>
            where T : Vertex, IHesApplicationInstallation
        {
            /// <summary>
            /// Returning typeof(CollectionRequest&lt;T&gt;) makes record equality treat requests
            /// with different T as unequal, even when every field matches.
            /// </summary>
            protected override Type EqualityContract => typeof(CollectionRequest<T>);

            /// <summary>
            /// IsValidRelationship goes to the base together with the id, client and allocator.
            /// </summary>
            internal CollectionRequest(Guid controllerId, TorrinixGraphClient torrinixGraphClient, ResourceAllocator<T> allocator)
                : base(controllerId, torrinixGraphClient, allocator, IsValidRelationship) { }

            /// <summary>
            /// The controller has to handle the installation request and its response has to be
            /// checked before base.GetAsync reads the collection. Any exception along the way is
            /// recorded on the telemetry operation and then rethrown.
            /// </summary>
            public override async Task<ImmutableHashSet<T>> GetAsync(CancellationToken cancellationToken = default)
            {
                using IDependencyTelemetry operation = Telemetry.Telemetry.TrackOperation<SelmelixDeviceController>((Guid?)null, "GetAsync");

                try
                {
                    // await using disposes the controller when the try block ends, whether it
                    // returns or throws.
                    await using SelmelixDeviceController? controller = await CollectionRequest.SafeGetControllerAsync<SelmelixDeviceController>(GetControllerAsync).ConfigureAwait(false);

                    // The request carries the controller's ConnectedResponse and Id and a
                    // HesAppInstallationGetRequest with a null id.
                    // OnGetHesAppCheckRolePermissionsAsync is passed in as the handler, and
                    // BooleanResponseMessage.ForException as the factory for a response built from
                    // an exception.
                    BooleanResponseMessage response =
                        await controller.HandleRequestAsync
                                        <GetHesAppInstallationRequestMessage, BooleanResponseMessage>(
                                            new GetHesAppInstallationRequestMessage(
                                                controller.Context.ConnectedResponse,
                                                controller.Id,
                                                new HesAppInstallationGetRequest((Guid?)null)),
                                            OnGetHesAppCheckRolePermissionsAsync,
                                            BooleanResponseMessage.ForException,
                                            cancellationToken
                                        ).ConfigureAwait(false);
                    // Runs before the base query, so the collection is read only after this
                    // response has been checked.
                    response.EnsureSuccess();

                    var results = await base.GetAsync(cancellationToken);

                    return results;
                }
                catch (Exception ex)
                {
                    // The bare throw keeps the original stack trace. The telemetry operation is
                    // disposed by its using declaration after the rethrow.
                    operation.TrackException(ex);
                    throw;
                }
            }
        }
    }
}
