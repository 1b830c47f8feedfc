using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

// IEEE 2030.5.
// used for response to Der Control, provides status and
// readings related to a DER Controls adherence.

namespace Torrinix.Actors.HesApplications.Edges;

/// <summary>
/// Defines the edge representation of control metric summaries includes various readings that report on 
/// grid operations and whether grid operations need to be adjusted.
/// </summary>
/// <remark align="left" >Specialization of the <see cref="IControlSummaryDefinition"/>.</remark>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlSummaryDefinition")]
public sealed record ControlSummaryDefinition : IControlSummaryDefinition
{
    /// <summary>
    /// Creates a new <see cref="ControlSummaryDefinition"/> from its values.
    /// </summary>
    /// <param name="controlEventStatus">Reports the <see cref="ControlEventStatus"/> in relation to whether changes are occuring.</param>
    /// <param name="controlId">The identifier of Der Control.</param>
    /// <param name="restrictionType">The type of restriction being issued to edge device as HesApplicationVertex[s].</param>
    /// <param name="startDate">UTC timestamp for when the restriction should start.</param>
    /// <param name="endDate">an optional value for when the restriction should end.</param>
    /// <param name="eVDCReadings">Represents the readings relative to the <see cref="IExternalVoltageDirectCurrentReadings"/> </param>
    /// <param name="gridReadings">Represents the readings relative to the <see cref="IGridInteractionsVariance"/></param>
    public ControlSummaryDefinition(
        ControlEventStatus controlEventStatus,
        string controlId,
        string restrictionType,
        long startDate,
        long? endDate = null,
        IEnergyReadingsType? eVDCReadings = null,
        IEnergyReadingsType? gridReadings = null)
    {
        ControlId = controlId;
        EndDate = endDate;
        EVDCReadings = eVDCReadings;
        GridReadings = gridReadings;
        StartDate = startDate;
        ControlEventStatus = controlEventStatus;
        RestrictionType = restrictionType;
    }

    /// <summary>
    /// Implements the <see cref="ControlSummaryDefinition"/> element deserialization
    /// and validation on value assignment for property <see cref="IGraphSerializable.FromJson"/>.
    /// </summary>
    /// <param name="json">A parent <see cref="JsonElement"/> to extract data ascribed to a <see cref="ControlSummaryDefinition"/>.</param>
    internal ControlSummaryDefinition(JsonElement json)
        : this(json.GetControlEventStatus("status"),
            json.GetString("controlId")!,
            json.GetString("type")!,
            json.GetInt64("start"),
            json.TryGetInt64("end"),
            json.TryGetEnergyReadingsType("evdc"),
            json.TryGetEnergyReadingsType("grid"))
    { }

    /// <summary>
    /// Implements the <see cref="ControlSummaryDefinition"/> element deserialization and validation on value assignment 
    /// for property <see cref="IXmlSerialize.FromXml"/>.
    /// </summary>
    /// <param name="xmlElement">A parent <see cref="XmlElement"/> to extract data ascribed to a <see cref="ControlSummaryDefinition"/>.</param>
    internal ControlSummaryDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : this(xmlElement.GetControlEventStatusFromElement("status", ""!, nsmgr),
            xmlElement.GetStringFromElement("controlId", defaultPrefix, nsmgr)!,
            xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr)!,
            xmlElement.GetInt64FromElement("start", defaultPrefix, nsmgr),
            xmlElement.TryGetInt64FromElement("end", defaultPrefix, nsmgr),
            xmlElement.TryGetEnergyReadingsTypeFromElement("evdc", ""!, nsmgr),
            xmlElement.TryGetEnergyReadingsTypeFromElement("grid", ""!, nsmgr))
    { }


    /// <summary>
    /// Serializes and writes the <see cref="ControlSummaryDefinition"/> adhering to <seealso cref="ControlSummaryDefinitionJsonSerializer"/>
    /// and provides validations of written output. use convenience function serializer that ignores default values.
    /// </summary>
    /// <example>
    /// This code shows how to approach the <see cref="ToJson"/> method for wire delivery:.
    /// <code>
    ///   writer.WriteStartObject("mySetGroup");
    ///     writer.WriteSafeStartArray("mySetTopGroup");
    ///       value.ToJson(writer);
    ///     writer.WriteSafeEndArray("mySetTopGroup");
    ///   writer.WriteEndObject("mySetGroup");
    /// </code>
    ///</example>
    /// <param name="writer">The incoming <see cref="Utf8JsonWriter"/> reference type instance. cannot be null.</param>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Properties are written in alphabetical key order: controlId, end, evdc, grid, start,
        // status, type. The XML writer below keeps the same order, so a change to one should be
        // mirrored in the other so both outputs list fields alike.
        writer.WriteString("controlId", ControlId);
        // EndDate is nullable; SafeWriteInt64 takes the long? as is, and an open-ended control
        // sets no end value.
        writer.SafeWriteInt64("end", EndDate);
        // Both readings are optional and default to null in the constructor, so SafeWriteObject
        // receives a possibly null IEnergyReadingsType for evdc and grid.
        writer.SafeWriteObject("evdc", EVDCReadings);
        writer.SafeWriteObject("grid", GridReadings);
        // Unlike end, start is required: the JSON constructor reads it with GetInt64, not
        // TryGetInt64, so a record is written with start even when it holds the default of zero.
        writer.WriteInt64("start", StartDate);
        // The status is written as an enum name string, not its number, so the reader's
        // GetControlEventStatus must accept the same names; renaming a ControlEventStatus member
        // changes the wire value.
        writer.WriteStringEnum("status", ControlEventStatus);
        writer.WriteString("type", RestrictionType);
    }

    /// <summary>
    /// Provides the serialization bytes for <see cref="ControlSummaryDefinition"/> structure attributes and elements.
    /// </summary>
    /// <param name="writer">the <see cref="XmlWriter"/> reference shared from the parent in which this method has been called.</param>
    /// <returns>a constructed <see cref="ValueTask"/> in which this task scoped process represents. cannot be null.</returns>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is opened in the IEEE 2030.5 namespace, matching the XmlType attribute on
        // the record; child elements are then written with default namespace arguments inside it.
        await writer.WriteStartElementAsync(null, "ControlSummaryDefinition", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because an XmlWriter cannot add
        // attributes once element content has started; this order holds even though the attribute
        // step writes nothing here.
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Provides the serialization of <see cref="ControlSummaryDefinition"/> attribute elements.
    /// Though this method has a context with a <see cref="XmlWriter"/>, its base version does not have
    /// any implementation.
    /// </summary>
    /// <param name="writer">the <see cref="XmlWriter"/> reference shared from the parent in which this method has been called.</param>
    /// <returns>a constructed task <see cref="ValueTask"/> in which this task represents. cannot be null.</returns>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    /// <summary>
    /// Provides serialization for <see cref="ControlSummaryDefinition"/> elements and structural types.
    /// </summary>
    /// <param name="writer">the <see cref="XmlWriter"/> reference shared from the parent in which this method has been called.</param>
    /// <returns>a constructed <see cref="ValueTask"/> in which this task scoped process represents. cannot be null.</returns>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order matches ToJson, and each element name matches the key the XML constructor
        // reads back, so a renamed element must be renamed in both places.
        await writer.WriteStringToElementAsync("controlId", default!, default!, ControlId).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("end", default!, default!, EndDate).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("evdc", default!, default!, EVDCReadings).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("grid", default!, default!, GridReadings).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("start", default!, default!, StartDate).ConfigureAwait(false);
        // StartDate is a non-nullable long, so it is always written, even when zero; only end,
        // evdc and grid go through the Safe writers that can leave a null value out.
        await writer.WriteStringEnumToElementAsync("status", default!, default!, ControlEventStatus).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("type", default!, default!, RestrictionType).ConfigureAwait(false);
    }

    /// <summary>
    /// Gets a <seealso cref="string"/> value that identifies a <see cref="Actors.Devices.Selmelix.Controls.DERControlBase"/> to which
    /// this <see cref="ControlSummaryDefinition"/> reports on.
    /// </summary>
    [JsonPropertyName("controlId")]
    [XmlElement("controlId")]
    public string ControlId { get; init; }

    /// <summary>
    /// Gets an optional <seealso cref="long"/> value representing when the <see cref="ControlSummaryDefinition"/> scope ends.
    /// </summary>
    [JsonPropertyName("end")]
    [XmlElement("end")]
    public long? EndDate { get; init; }

     /// <summary>
     /// Gets a <see cref="IEnergyReadingsType"/> which describes the current state of EV's <see cref="IExternalVoltageDirectCurrentReadings"/>
     /// as it communicates to and from the grid.
     /// </summary>
    [JsonPropertyName("evdc")]
    [XmlElement("evdc")]
    public IEnergyReadingsType? EVDCReadings { get; init; }

     /// <summary>
     /// Gets a <see cref="IEnergyReadingsType"/> which describes the current state of the grid's <see cref="IGridInteractionsVariance"/>
     /// as an edge device communicates to and from the grid.
     /// </summary>
    [JsonPropertyName("grid")]
    [XmlElement("grid")]
    public IEnergyReadingsType? GridReadings { get; init; }

     /// <summary>
     /// Gets the UTC timestamp for when the restriction starts.
     /// </summary>
    [JsonPropertyName("start")]
    [XmlElement("start")]
    public long StartDate { get; init; }

     /// <summary>
     /// Gets the <see cref="ControlEventStatus"/> is a <see cref="System.Enum"/> representation of the grid status 
     /// relative to restriction rules.
     /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ControlEventStatus ControlEventStatus { get; init; }

     /// <summary>
     /// Gets the <see cref="RestrictionType"/> is a <seealso cref="string"/> type representing 
     /// the desired grid restriction.
     /// </summary>
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string RestrictionType { get; init; }
}
