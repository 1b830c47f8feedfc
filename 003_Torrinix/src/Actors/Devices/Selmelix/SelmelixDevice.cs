using System.Collections;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.GeoEncoding;
using Torrinix.GeoEncoding.Azure;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Represents a SELMELIX device, which is a specialized type of edge device.
/// </summary>
[XmlTypeAttribute(TypeName = @"SelmelixDevice", Namespace = @"urn:ieee:std:2030.5:ns")]
public sealed record SelmelixDevice
: EdgeDevice, ISelmelixDevice
{
    /// <inheritdoc />
    protected override Type EqualityContract => typeof(SelmelixDevice);

    
    /// <inheritdoc />
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public override string Type => "Actors/Devices/Selmelix/SelmelixDevice";



    /// <inheritdoc />
    /// <param name="id">The unique identifier for the SELMELIX device.</param>
    /// <param name="location">The geographic location of the SELMELIX device.</param>
    /// <param name="logLevel">The logging level for the device.</param>
    /// <param name="name">The name of the SELMELIX device.</param>
    /// <param name="ownerId">The unique identifier of the owner of the SELMELIX device.</param>
    /// <param name="serialNumber">The serial number of the SELMELIX device.</param>
    /// <param name="transactionUpdateDefaultFrequencySec">The default frequency (in seconds) for transaction updates.</param>
    /// <param name="activeControlStatus">A collection of the device's active SELMELIX control statuses.</param>
    /// <param name="address">The address of the SELMELIX device.</param>
    /// <param name="color">The color associated with the SELMELIX device.</param>
    /// <param name="configuration">The configuration settings for the SELMELIX device.</param>
    /// <param name="description">The description of the SELMELIX device.</param>
    /// <param name="deviceStatus">The device status for the SELMELIX device.</param>
    /// <param name="elevation">A collection of elevation values for the SELMELIX device.</param>
    /// <param name="entityType">The type of entity represented by the SELMELIX device.</param>
    /// <param name="eventAvailability">The event availability status for the SELMELIX device.</param>
    /// <param name="firmware">The firmware definition used in the SELMELIX device.</param>
    /// <param name="geocodePoints">A collection of geocode points related to the SELMELIX device.</param>
    /// <param name="hashTags">A collection of hashtags associated with the SELMELIX device.</param>
    /// <param name="isRemoved">Indicates whether the device has been removed.</param>
    /// <param name="isSim">Indicates whether the device is a simulated device.</param>
    /// <param name="lastBootDate">The date and time of the last device boot.</param>
    /// <param name="lastLogRetrievalDate">The date and time of the last log retrieval.</param>
    /// <param name="model">The model of the SELMELIX device.</param>
    /// <param name="passcode">The passcode for accessing the SELMELIX device.</param>
    /// <param name="removedDate">The date when the device was marked as removed.</param>
    /// <param name="roleScopes">The role scopes associated with the SELMELIX device.</param>
    /// <param name="useMockData">Indicates whether mock data should be used for testing.</param>
    public SelmelixDevice(Guid id
                        , IGeometry location
                        , uint logLevel
                        , string name
                        , Guid ownerId
                        , string serialNumber
                        , int transactionUpdateDefaultFrequencySec
                        , IEnumerable<ISelmelixControlStatus>?
                          activeControlStatus = null
                        , IAddress? address = null
                        , string? color = null
                        , IComponentConfiguration? configuration = null
                        , string? description = null
                        , ISelmelixDeviceStatus? deviceStatus = null
                        , IEnumerable<int>? elevation = null
                        , string? entityType = null
                        , ISelmelixEventAvailability? eventAvailability = null
                        , IFirmwareDefinition? firmware = null
                        , IEnumerable<IGeometry>? geocodePoints = null
                        , IEnumerable<string>? hashTags = null
                        , bool? isRemoved = null
                        , bool? isSim = null
                        , long? lastBootDate = null
                        , long? lastLogRetrievalDate = null
                        , DeviceModel? model = null
                        , int? passcode = null
                        , DateTimeOffset? removedDate = null
                        , IRoleScopes? roleScopes = null
                        , bool? useMockData = null)
    : base(id
            , name
            , ownerId
            , description
            , hashTags
            , isRemoved
            , removedDate
            , roleScopes)
    {
        // ToImmutableArray takes a snapshot, so later changes to the caller's sequence do not
        // reach this record. A null argument stays null rather than becoming an empty list, so
        // "not given" and "given but empty" remain different values for equality and
        // serialization.
        ActiveControlStatus = activeControlStatus?.ToImmutableArray();
        LastBootDate = lastBootDate;
        Color = color;
        EventAvailability = eventAvailability;
        Firmware = firmware;
        IsSim = isSim;
        LastLogRetrievalDate = lastLogRetrievalDate;
        LogLevel = logLevel;
        Model = model;
        Passcode = passcode;
        SerialNumber = serialNumber;
        DeviceStatus = deviceStatus;
        TransactionUpdateDefaultFrequencySec = transactionUpdateDefaultFrequencySec;
        UseMockData = useMockData;
        
        Configuration = configuration;
        Address = address;
        // Same snapshot rule as ActiveControlStatus: null stays null, and an empty sequence
        // becomes an empty list.
        Elevation = elevation?.ToImmutableArray();
        EntityType = entityType;
        // Same snapshot rule as ActiveControlStatus: null stays null, and an empty sequence
        // becomes an empty list.
        GeocodePoints = geocodePoints?.ToImmutableArray();
        Location = location;
    }
    
    /// <summary>
    /// Builds the device from JSON produced by ToJson, so every key read here must match the key
    /// written there. Several keys differ from the property names: "status" holds DeviceStatus,
    /// "bootDate" holds LastBootDate and "logDate" holds LastLogRetrievalDate. Renaming a key on
    /// only one side breaks round trips.
    /// </summary>
    internal SelmelixDevice(JsonElement json)
    : base(json)
    {
        ActiveControlStatus = SelmelixControlStatusJsonSerializer.TryGetSelmelixControlStatusArray(json, "activeControlStatus");
        Address = AddressJsonSerializer.TryGetAddress(json, "address");
        Color = json.TryGetString("color");
        Configuration = ComponentConfigurationJsonSerializer.TryGetComponentConfiguration(json, "configuration");
        DeviceStatus = SelmelixDeviceStatusJsonSerializer.TryGetSelmelixDeviceStatus(json, "status");
        Elevation = json.TryGetInt32Array("elevation");
        EntityType = json.TryGetString("entityType");
        EventAvailability = SelmelixEventAvailabilityJsonSerializer.TryGetSelmelixEventAvailability(json, "eventAvailability");
        Firmware = FirmwareDefinitionJsonSerializer.TryGetFirmwareDefinition(json, "firmware");
        GeocodePoints = GeometryJsonSerializer.TryGetGeometryArray(json, "geocodePoints");
        IsSim = json.TryGetBoolean("isSim");
        LastBootDate = json.TryGetInt64("bootDate");
        LastLogRetrievalDate = json.TryGetInt64("logDate");
        // Location, LogLevel, SerialNumber and TransactionUpdateDefaultFrequencySec use Get rather
        // than TryGet. This matches the non-nullable constructor parameters; all other members are
        // optional and may be left null.
        Location = GeometryJsonSerializer.GetGeometry(json, "location");
        LogLevel = json.GetUInt32("logLevel");
        Model = DeviceModelJsonSerializer.TryGetDeviceModel(json, "model");
        Passcode = json.TryGetInt32("passcode");
        SerialNumber = json.GetString("serialNumber");
        TransactionUpdateDefaultFrequencySec = json.GetInt32("transactionUpdateDefaultFrequencySec");
        UseMockData = json.TryGetBoolean("useMockData");
    }
    
    /// <summary>
    /// Builds the device from XML written by WriteXmlElementsAsync, and the element names must
    /// match that method. Nested objects are looked up with an empty prefix, while scalar values
    /// use defaultPrefix.
    /// </summary>
    internal SelmelixDevice(XmlElement? xmlElement
                            , string defaultPrefix
                            , XmlNamespaceManager? nsmgr)
    : base(xmlElement
            , defaultPrefix
            , nsmgr)
    {
        // Object-valued elements pass an empty prefix to their own serializers instead of
        // defaultPrefix.
        ActiveControlStatus = SelmelixControlStatusXmlSerializer.TryGetSelmelixControlStatusArrayFromElement(xmlElement, "activeControlStatus", @"", nsmgr);
        Address = AddressXmlSerializer.TryGetAddressFromElement(xmlElement, "address", @"", nsmgr);
        Color = xmlElement.TryGetStringFromElement("color", defaultPrefix, nsmgr);
        Configuration = ComponentConfigurationXmlSerializer.TryGetComponentConfigurationFromElement(xmlElement, "configuration", @"", nsmgr);
        DeviceStatus = SelmelixDeviceStatusXmlSerializer.TryGetSelmelixDeviceStatusFromElement(xmlElement, "status", @"", nsmgr);
        Elevation = xmlElement.TryGetInt32ArrayFromElement("elevation", defaultPrefix, nsmgr);
        EntityType = xmlElement.TryGetStringFromElement("entityType", defaultPrefix, nsmgr);
        EventAvailability = SelmelixEventAvailabilityXmlSerializer.TryGetSelmelixEventAvailabilityFromElement(xmlElement, "eventAvailability", @"", nsmgr);
        Firmware = FirmwareDefinitionXmlSerializer.TryGetFirmwareDefinitionFromElement(xmlElement, "firmware", @"", nsmgr);
        GeocodePoints = GeometryXmlSerializer.TryGetGeometryArrayFromElement(xmlElement, "geocodePoints", @"", nsmgr);
        IsSim = xmlElement.TryGetBooleanFromElement("isSim", defaultPrefix, nsmgr);
        LastBootDate = xmlElement.TryGetInt64FromElement("bootDate", defaultPrefix, nsmgr);
        LastLogRetrievalDate = xmlElement.TryGetInt64FromElement("logDate", defaultPrefix, nsmgr);
        // Location, LogLevel, SerialNumber and TransactionUpdateDefaultFrequencySec are read with
        // Get methods, matching the members that the JSON reader requires.
        Location = GeometryXmlSerializer.GetGeometryFromElement(xmlElement, "location", @"", nsmgr);
        LogLevel = xmlElement.GetUInt32FromElement("logLevel", defaultPrefix, nsmgr);
        Model = DeviceModelXmlSerializer.TryGetDeviceModelFromElement(xmlElement, "model", @"", nsmgr);
        Passcode = xmlElement.TryGetInt32FromElement("passcode", defaultPrefix, nsmgr);
        SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
        TransactionUpdateDefaultFrequencySec = xmlElement.GetInt32FromElement("transactionUpdateDefaultFrequencySec", defaultPrefix, nsmgr);
        UseMockData = xmlElement.TryGetBooleanFromElement("useMockData", defaultPrefix, nsmgr);
    }
    
    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written first into the same JSON object, so keys defined here must not
        // reuse a base key name.
        base.ToJson(writer);
        writer.SafeWriteObjectArray("activeControlStatus", ActiveControlStatus);
        writer.SafeWriteInt64("bootDate", LastBootDate);
        writer.SafeWriteString("color", Color);
        writer.SafeWriteObject("eventAvailability", EventAvailability);
        writer.SafeWriteObject("firmware", Firmware);
        writer.SafeWriteBoolean("isSim", IsSim);
        writer.SafeWriteInt64("logDate", LastLogRetrievalDate);
        // Required members are written with the plain writer calls. Optional members go through
        // the Safe variants, which take nullable values.
        writer.WriteUInt32("logLevel", LogLevel);
        writer.SafeWriteStringEnum("model", Model);
        writer.SafeWriteInt32("passcode", Passcode);
        // SerialNumber is written without a null check, so it must be set even though init
        // accessors allow assigning it later.
        writer.WriteString("serialNumber", SerialNumber);
        writer.SafeWriteObject("status", DeviceStatus);
        writer.WriteInt32("transactionUpdateDefaultFrequencySec", TransactionUpdateDefaultFrequencySec);
        writer.SafeWriteBoolean("useMockData", UseMockData);
        writer.SafeWriteObject("configuration", Configuration);
        writer.SafeWriteObject("address", Address);
        writer.SafeWriteInt32Array("elevation", Elevation);
        writer.SafeWriteString("entityType", EntityType);
        writer.SafeWriteObjectArray("geocodePoints", GeocodePoints);
        // Location is written as a required object, matching GetGeometry in the JSON constructor.
        writer.WriteObject("location", Location);
        
    }
    
    /// <inheritdoc />
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute on this record.
        await writer.WriteStartElementAsync(null, "SelmelixDevice", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes are written before any child element because XmlWriter only accepts
        // attributes while the start tag is still open.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        
        // Base child elements come first, before the device-specific elements below.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.SafeWriteObjectArrayToElementAsync("activeControlStatus", null, null, ActiveControlStatus).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("bootDate", null, null, LastBootDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("color", null, null, Color).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("eventAvailability", null, null, EventAvailability).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("firmware", null, null, Firmware).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("isSim", null, null, IsSim).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("logDate", null, null, LastLogRetrievalDate).ConfigureAwait(false);
        await writer.WriteUInt32ToElementAsync("logLevel", null, null, LogLevel).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("model", null, null, Model).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("passcode", null, null, Passcode).ConfigureAwait(false);
        // SerialNumber and Location use the non-Safe writers, matching the Get readers in the XML
        // constructor.
        await writer.WriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("status", null, null, DeviceStatus).ConfigureAwait(false);
        await writer.WriteInt32ToElementAsync("transactionUpdateDefaultFrequencySec", null, null, TransactionUpdateDefaultFrequencySec).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("useMockData", null, null, UseMockData).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("address", null, null, Address).ConfigureAwait(false);
        await writer.SafeWriteInt32ArrayToElementAsync("elevation", null, null, Elevation).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("entityType", null, null, EntityType).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("geocodePoints", null, null, GeocodePoints).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("location", null, null, Location).ConfigureAwait(false);
    }
    

    /// <inheritdoc />
    public bool Equals(SelmelixDevice? other)
    {
        if (other is not null && base.Equals(other))
        {
            // The copy into a local leaves the comparison unchanged; every field in the tuples
            // below is read from it.
            var other_ = other;
            // Fields are split across three tuples because a ValueTuple holds at most seven items
            // before nesting, so keep each group at seven or fewer when adding a field. The
            // structural comparer compares nested values inside each tuple. The three list fields
            // are compared separately with AreSequenceEqual, so two devices with equal elements in
            // separate list instances count as equal. Any field added here must also be added to
            // GetHashCode, or equal devices could hash differently.
            return ((IStructuralEquatable)(Type, LastBootDate, Color, EventAvailability, Firmware, IsSim, LastLogRetrievalDate)).Equals((other_.Type, other_.LastBootDate, other_.Color, other_.EventAvailability, other_.Firmware, other_.IsSim, other_.LastLogRetrievalDate), StructuralComparisons.StructuralEqualityComparer) && ((IStructuralEquatable)(LogLevel, Model, Passcode, SerialNumber, DeviceStatus, TransactionUpdateDefaultFrequencySec, UseMockData)).Equals((other_.LogLevel, other_.Model, other_.Passcode, other_.SerialNumber, other_.DeviceStatus, other_.TransactionUpdateDefaultFrequencySec, other_.UseMockData), StructuralComparisons.StructuralEqualityComparer) && ((IStructuralEquatable)(Configuration, Address, EntityType, Location)).Equals((other_.Configuration, other_.Address, other_.EntityType, other_.Location), StructuralComparisons.StructuralEqualityComparer) && ActiveControlStatus.AreSequenceEqual(other_.ActiveControlStatus) && Elevation.AreSequenceEqual(other_.Elevation) && GeocodePoints.AreSequenceEqual(other_.GeocodePoints);
        }

        // A null argument is never equal, which matches the record rule that an instance never
        // equals null; neither is one whose inherited members, such as the id, differ.
        return false;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    => ((IStructuralEquatable)(Type, LastBootDate, Color, EventAvailability, Firmware, IsSim, LastLogRetrievalDate)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ((IStructuralEquatable)(LogLevel, Model, Passcode, SerialNumber, DeviceStatus, TransactionUpdateDefaultFrequencySec, UseMockData)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ((IStructuralEquatable)(Configuration, Address, EntityType, Location)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) + ActiveControlStatus.GetSequentalHashCode() + Elevation.GetSequentalHashCode() + GeocodePoints.GetSequentalHashCode();

    /// <inheritdoc />
    public override string ToString()
    {
        var str__ = new StringBuilder();
        str__.Append(@"SelmelixDevice");
        str__.Append(@" { ");
        // PrintMembers here always returns true, so the output has the form "SelmelixDevice { ... }"
        // with a space before the closing brace.
        if (PrintMembers(str__))
        {
            str__.Append(' ');
        }

        str__.Append('}');
        return str__.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A separator is added only when the base printed at least one member, so the text never
        // starts with a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("ActiveControlStatus = ");
        // The list is appended as a single object, so its elements are not listed one by one.
        builder.Append(ActiveControlStatus);
        builder.Append(", ");
        builder.Append("LastBootDate = ");
        builder.Append(LastBootDate);
        builder.Append(", ");
        builder.Append("Color = ");
        builder.Append(Color);
        builder.Append(", ");
        builder.Append("EventAvailability = ");
        builder.Append(EventAvailability);
        builder.Append(", ");
        builder.Append("Firmware = ");
        builder.Append(Firmware);
        builder.Append(", ");
        builder.Append("IsSim = ");
        builder.Append(IsSim);
        builder.Append(", ");
        builder.Append("LastLogRetrievalDate = ");
        builder.Append(LastLogRetrievalDate);
        builder.Append(", ");
        builder.Append("LogLevel = ");
        builder.Append(LogLevel);
        builder.Append(", ");
        builder.Append("Model = ");
        builder.Append(Model);
        builder.Append(", ");
        builder.Append("Passcode = ");
        builder.Append(Passcode);
        builder.Append(", ");
        builder.Append("SerialNumber = ");
        builder.Append(SerialNumber);
        builder.Append(", ");
        builder.Append("DeviceStatus = ");
        builder.Append(DeviceStatus);
        builder.Append(", ");
        builder.Append("TransactionUpdateDefaultFrequencySec = ");
        builder.Append(TransactionUpdateDefaultFrequencySec);
        builder.Append(", ");
        builder.Append("UseMockData = ");
        builder.Append(UseMockData);
        builder.Append(", ");
        builder.Append("Configuration = ");
        builder.Append(Configuration);
        builder.Append(", ");
        builder.Append("Address = ");
        builder.Append(Address);
        builder.Append(", ");
        builder.Append("Elevation = ");
        builder.Append(Elevation);
        builder.Append(", ");
        builder.Append("EntityType = ");
        builder.Append(EntityType);
        builder.Append(", ");
        builder.Append("GeocodePoints = ");
        builder.Append(GeocodePoints);
        builder.Append(", ");
        builder.Append("Location = ");
        builder.Append(Location);
        // Returning true tells ToString that members were printed, so it adds the trailing space.
        return true;
    }
    
#pragma warning disable CS9124
    /// <summary>
    /// This copy constructor is what a with expression uses. Reference members and lists are
    /// assigned, not cloned, so the copy shares those instances with the original. Any new property
    /// must be added here, or a with expression will leave it unset in the copy.
    /// </summary>
    private SelmelixDevice(SelmelixDevice original) : base(original)
#pragma warning restore CS9124
    {
        
        ActiveControlStatus = original.ActiveControlStatus;
        LastBootDate = original.LastBootDate;
        Color = original.Color;
        EventAvailability = original.EventAvailability;
        Firmware = original.Firmware;
        IsSim = original.IsSim;
        LastLogRetrievalDate = original.LastLogRetrievalDate;
        LogLevel = original.LogLevel;
        Model = original.Model;
        Passcode = original.Passcode;
        SerialNumber = original.SerialNumber;
        DeviceStatus = original.DeviceStatus;
        TransactionUpdateDefaultFrequencySec = original.TransactionUpdateDefaultFrequencySec;
        UseMockData = original.UseMockData;
        Configuration = original.Configuration;
        Address = original.Address;
        Elevation = original.Elevation;
        EntityType = original.EntityType;
        GeocodePoints = original.GeocodePoints;
        Location = original.Location;
    }

    /// <summary>
    /// Gets a collection of active SELMELIX control statuses for the device.
    /// </summary>
    [JsonPropertyName("activeControlStatus")]
    [XmlElement("activeControlStatus")]
    public IReadOnlyList<ISelmelixControlStatus>? ActiveControlStatus { get; init; }
    /// <summary>
    /// Gets the date and time the device was last booted.
    /// </summary>
    [JsonPropertyName("bootDate")]
    [XmlElement("bootDate")]
    public long? LastBootDate { get; init; }
    /// <summary>
    /// Gets the color associated with the SELMELIX device.
    /// </summary>
    [JsonPropertyName("color")]
    [XmlElement("color")]
    public string? Color { get; init; }
    /// <summary>
    /// Gets the event availability status of the SELMELIX device.
    /// </summary>
    [JsonPropertyName("eventAvailability")]
    [XmlElement("eventAvailability")]
    public ISelmelixEventAvailability? EventAvailability { get; init; }
    /// <summary>
    /// Gets the firmware definition associated with the SELMELIX device.
    /// </summary>
    [JsonPropertyName("firmware")]
    [XmlElement("firmware")]
    public IFirmwareDefinition? Firmware { get; init; }
    /// <summary>
    /// Gets a value indicating whether the device is a simulator.
    /// </summary>
    [JsonPropertyName("isSim")]
    [XmlElement("isSim")]
    public bool? IsSim { get; init; }
    /// <summary>
    /// Gets the last date logs were retrieved from the device.
    /// </summary>
    [JsonPropertyName("logDate")]
    [XmlElement("logDate")]
    public long? LastLogRetrievalDate { get; init; }
    /// <summary>
    /// Gets the logging level for the device.
    /// </summary>
    [JsonPropertyName("logLevel")]
    [XmlElement("logLevel")]
    public uint LogLevel { get; init; }
    /// <summary>
    /// Gets the model of the SELMELIX device.
    /// </summary>
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public DeviceModel? Model { get; init; }
    /// <summary>
    /// Gets the passcode required to access the device.
    /// </summary>
    [JsonPropertyName("passcode")]
    [XmlElement("passcode")]
    public int? Passcode { get; init; }
    /// <summary>
    /// Gets the serial number of the SELMELIX device.
    /// </summary>
    [JsonPropertyName("serialNumber")]
    [XmlElement("serialNumber")]
    public string SerialNumber { get; init; }
    /// <summary>
    /// Gets the current status of the SELMELIX device.
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ISelmelixDeviceStatus? DeviceStatus { get; init; }
    /// <summary>
    /// Gets the default frequency (in seconds) for transaction updates.
    /// </summary>
    [JsonPropertyName("transactionUpdateDefaultFrequencySec")]
    [XmlElement("transactionUpdateDefaultFrequencySec")]
    public int TransactionUpdateDefaultFrequencySec { get; init; }
    /// <summary>
    /// Indicates whether the system is using mock data for testing purposes.
    /// </summary>
    [JsonPropertyName("useMockData")]
    [XmlElement("useMockData")]
    public bool? UseMockData { get; init; }
    /// <summary>
    /// Configuration settings for the component
    /// </summary>
    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IComponentConfiguration? Configuration { get; init; }
    /// <summary>
    /// Gets the physical address or location related information
    /// </summary>
    [JsonPropertyName("address")]
    [XmlElement("address")]
    public IAddress? Address { get; init; }
    /// <summary>
    /// Elevation (or height) of a point (either property of a building or a mobile device) in meters rounded to the closest integer, according to a coordinate reference system
    /// </summary>
    [JsonPropertyName("elevation")]
    [XmlElement("elevation")]
    public IReadOnlyList<int>? Elevation { get; init; }
    /// <summary>
    /// Gets the entity type of the entity
    /// </summary>
    [JsonPropertyName("entityType")]
    [XmlElement("entityType")]
    public string? EntityType { get; init; }
    /// <summary>
    /// Gets the geocoded matching results
    /// </summary>
    [JsonPropertyName("geocodePoints")]
    [XmlElement("geocodePoints")]
    public IReadOnlyList<IGeometry>? GeocodePoints { get; init; }
    /// <summary>
    /// Geographic location of this feature
    /// </summary>
    [JsonPropertyName("location")]
    [XmlElement("location")]
    public IGeometry Location { get; init; }
}
