/*
 * Holds one immutable status report for a control event and converts it to and from JSON and XML.
 * A value can be built directly, from a JsonElement, or from an XmlElement with a namespace prefix
 * and manager. The two parsing constructors are internal and are reached through the companion
 * serializer classes. ToJson and WriteXmlElementsAsync write the same nine members under the names
 * the constructors read. Equality, hashing and ToString are written by hand and cover all nine
 * members; the meter values go through a sequence comparison.
 */
using System.Buffers;
using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

/// <summary>
/// Maps the type to the element name ControlStatus in the IEEE 2030.5 namespace, the same name and
/// namespace that ToXmlAsync writes as the wrapping element.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ControlStatus")]
public sealed record ControlStatus
    : IControlStatus, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    private readonly IControlCallback?
        callback;

    private readonly string?
        controlId;

    private readonly long?
        controlStopTime;

    /// <summary>
    /// creationTime, id and status are the three required members. Both parsing constructors read
    /// them with Get* helpers instead of TryGet*, and both writers emit them with the plain writers
    /// instead of the Safe* ones.
    /// </summary>
    private readonly long
        creationTime;

    private readonly string
        id;

    /// <summary>
    /// This is an ImmutableArray when built through the public constructor, whatever list the
    /// parsers return otherwise, and null when no meter values were given.
    /// </summary>
    private readonly IReadOnlyList<IMeterValueType>?
        meterValues;

    private readonly ControlEventStatus
        status;

    private readonly long?
        statusUpdateTime;

    private readonly ControlStopReason?
        stopReason;

    public ControlStatus (long creationTime, string id, ControlEventStatus status, IControlCallback? callback = null, string? controlId = null, long? controlStopTime = null, IEnumerable<IMeterValueType>? meterValues = null, long? statusUpdateTime = null, ControlStopReason? stopReason = null)
    {
        Callback = callback;
        ControlId = controlId;
        ControlStopTime = controlStopTime;
        CreationTime = creationTime;
        Id = id;
        // Copies the caller's sequence into an immutable array, so later changes to the source
        // collection do not show through. A null argument stays null instead of becoming an empty
        // array.
        MeterValues = meterValues?.ToImmutableArray();
        Status = status;
        StatusUpdateTime = statusUpdateTime;
        StopReason = stopReason;
    }

    internal ControlStatus (JsonElement json)
    {
        Callback = json.TryGetControlCallback("callback");
        ControlId = json.TryGetString("controlId");
        ControlStopTime = json.TryGetInt64("controlStopTime");
        CreationTime = json.GetInt64("creationTime");
        Id = json.GetString("id");
        // The JSON property is the singular "meterValue", matching the name ToJson writes and the
        // property attribute, although it holds a list.
        MeterValues = json.TryGetMeterValueTypeArray("meterValue");
        Status = json.GetControlEventStatus("status");
        StatusUpdateTime = json.TryGetInt64("statusUpdateTime");
        StopReason = json.TryGetControlStopReason("stopReason");
    }

    internal ControlStatus (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Callback, meterValue, status and stopReason are looked up with an empty prefix. The
        // other five elements use defaultPrefix. Both groups share the same namespace manager.
        Callback = xmlElement.TryGetControlCallbackFromElement("callback", "", nsmgr);
        ControlId = xmlElement.TryGetStringFromElement("controlId", defaultPrefix, nsmgr);
        ControlStopTime = xmlElement.TryGetInt64FromElement("controlStopTime", defaultPrefix, nsmgr);
        CreationTime = xmlElement.GetInt64FromElement("creationTime", defaultPrefix, nsmgr);
        Id = xmlElement.GetStringFromElement("id", defaultPrefix, nsmgr);
        MeterValues = xmlElement.TryGetMeterValueTypeArrayFromElement("meterValue", "", nsmgr);
        Status = xmlElement.GetControlEventStatusFromElement("status", "", nsmgr);
        StatusUpdateTime = xmlElement.TryGetInt64FromElement("statusUpdateTime", defaultPrefix, nsmgr);
        StopReason = xmlElement.TryGetControlStopReasonFromElement("stopReason", "", nsmgr);
    }

    [JsonPropertyName("callback")  ]
    [   XmlElement("callback")     ]
    public IControlCallback? Callback
    {
        get => callback;
        init => callback = value;
    }

    [JsonPropertyName("controlId") ]
    [   XmlElement("controlId")    ]
    public string? ControlId
    {
        get => controlId;
        init => controlId = value;
    }

    [JsonPropertyName("controlStopTime") ]
    [   XmlElement("controlStopTime")    ]
    public long? ControlStopTime
    {
        get => controlStopTime;
        init => controlStopTime = value;
    }

    [JsonPropertyName("creationTime") ]
    [   XmlElement("creationTime")    ]
    public long CreationTime
    {
        get => creationTime;
        init => creationTime = value;
    }

    [JsonPropertyName("id") ]
    [   XmlElement("id")    ]
    public string Id
    {
        get => id;
        init => id = value;
    }

    [JsonPropertyName("meterValue") ]
    [   XmlElement("meterValue")    ]
    public IReadOnlyList<IMeterValueType>? MeterValues
    {
        get => meterValues;
        init => meterValues = value;
    }

    [JsonPropertyName("status") ]
    [   XmlElement("status")    ]
    public ControlEventStatus Status
    {
        get => status;
        init => status = value;
    }

    [JsonPropertyName("statusUpdateTime") ]
    [   XmlElement("statusUpdateTime")    ]
    public long? StatusUpdateTime
    {
        get => statusUpdateTime;
        init => statusUpdateTime = value;
    }

    [JsonPropertyName("stopReason") ]
    [   XmlElement("stopReason")    ]
    public ControlStopReason? StopReason
    {
        get => stopReason;
        init => stopReason = value;
    }

    /// <summary>
    /// The first seven members are compared as one value tuple through the structural comparer.
    /// StopReason is compared in its own tuple, and the meter values through a sequence comparison,
    /// so two instances holding separate lists with matching entries can still be equal.
    /// </summary>
    public bool Equals (ControlStatus? other)
    {
        return other is not null
            && ((IStructuralEquatable) (Callback, ControlId, ControlStopTime, CreationTime, Id, Status, StatusUpdateTime)).Equals((other.Callback, other.ControlId, other.ControlStopTime, other.CreationTime, other.Id, other.Status, other.StatusUpdateTime), StructuralComparisons.StructuralEqualityComparer)
            && ((IStructuralEquatable) (   0, StopReason)).Equals((   0, other.StopReason), StructuralComparisons.StructuralEqualityComparer)
            && MeterValues.AreSequenceEqual(other.MeterValues);
    }

    /// <summary>
    /// Combines the hashes of the same three groups that Equals compares by adding them together.
    /// Instances that Equals treats as equal therefore get the same hash.
    /// </summary>
    public override int GetHashCode ()
    {
        return ((IStructuralEquatable) (Callback, ControlId, ControlStopTime, CreationTime, Id, Status, StatusUpdateTime)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
               + ((IStructuralEquatable) (   0, StopReason)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
               + MeterValues.GetSequentalHashCode();
    }

    public override string ToString ()
    {
        StringBuilder
            builder = new(nameof(ControlStatus));

        builder.Append(" { ");
        
        // PrintMembers always returns true, so a space is always added before the closing brace.
        // For example, the output has the shape "ControlStatus { Callback = …, StopReason = … }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');

        return builder.ToString();
    }

    private bool PrintMembers (StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted. This
        // guards against runaway recursion if a member's own ToString prints this object again.
        RuntimeHelpers.EnsureSufficientExecutionStack();

        builder.Append("Callback = ");
        // StringBuilder.Append(object) appends nothing for null, so absent optional members show
        // as an empty value, such as "Callback = ,".
        builder.Append(          Callback       );
        builder.Append(", ControlId = ");
        builder.Append(          ControlId      );
        builder.Append(", ControlStopTime = ");
        builder.Append(          ControlStopTime);
        builder.Append(", CreationTime = ");
        builder.Append(          CreationTime   );
        builder.Append(", Id = ");
        builder.Append(          Id             );
        builder.Append(", MeterValues = ");
        // Appends the list through its own ToString, which shows the collection object itself and
        // not its entries.
        builder.Append(          MeterValues!   );
        builder.Append(", Status = ");
        builder.Append(          Status         );
        builder.Append(", StatusUpdateTime = ");
        builder.Append(          StatusUpdateTime);
        builder.Append(", StopReason = ");
        builder.Append(          StopReason     );

        return true;
    }

    /// <summary>
    /// The private copy constructor that a sealed record uses for `with` expressions. It copies the
    /// fields directly, so the copy shares the same meter value list instance as the original.
    /// </summary>
    private ControlStatus (ControlStatus original)
    {
        callback = original.callback;
        controlId = original.controlId;
        controlStopTime = original.controlStopTime;
        creationTime = original.creationTime;
        id = original.id;
        meterValues = original.meterValues;
        status = original.status;
        statusUpdateTime = original.statusUpdateTime;
        stopReason = original.stopReason;
    }

    /// <summary>
    /// Writes only the nine properties. The caller must already have opened the surrounding JSON
    /// object and must close it afterwards.
    /// </summary>
    public           void ToJson              (                     Utf8JsonWriter writer)
    {
        writer.SafeWriteObject                                      (     "callback", Callback);
        writer.SafeWriteString                                      (     "controlId", ControlId);
        writer.SafeWriteInt64                                       (     "controlStopTime", ControlStopTime);
        writer.WriteInt64                                           (     "creationTime", CreationTime);
        writer.WriteString                                          (     "id", Id);
        writer.SafeWriteObjectArray                                 (     "meterValue", MeterValues);
        writer.WriteStringEnum                                      (     "status", Status);
        writer.SafeWriteInt64                                       (     "statusUpdateTime", StatusUpdateTime);
        writer.SafeWriteStringEnum                                  (     "stopReason", StopReason);
    }

    public           async
    ValueTask     ToXmlAsync     (                     XmlWriter writer)
    {
        // Wraps the elements in a ControlStatus start and end element in the 2030.5 namespace.
        // Attributes are written before the child elements, as XmlWriter requires.
        await                             writer.WriteStartElementAsync (     null, "ControlStatus", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await                             WriteXmlAttributesAsync       (     writer                                         ).ConfigureAwait(false);
        await                             WriteXmlElementsAsync         (     writer                                         ).ConfigureAwait(false);
        await                             writer.WriteEndElementAsync   (                                                      ).ConfigureAwait(false);
    }

    /// <summary>
    /// The type has no XML attributes, so this returns an already completed ValueTask without
    /// writing anything.
    /// </summary>
    public           ValueTask    WriteXmlAttributesAsync (                     XmlWriter writer)
    {
        return default;

    }

    public           async
    ValueTask     WriteXmlElementsAsync (                     XmlWriter writer)
    {
        // Every child element is written with a null prefix and namespace, in the same member
        // order the constructors read them.
        await                             writer.SafeWriteObjectToElementAsync  (     "callback",         null, null, Callback                  ).ConfigureAwait(false);
        await                             writer.SafeWriteStringToElementAsync  (     "controlId",        null, null, ControlId                 ).ConfigureAwait(false);
        await                             writer.SafeWriteInt64ToElementAsync   (     "controlStopTime",  null, null, ControlStopTime           ).ConfigureAwait(false);
        await                             writer.WriteInt64ToElementAsync       (     "creationTime",     null, null, CreationTime              ).ConfigureAwait(false);
        await                             writer.WriteStringToElementAsync      (     "id",               null, null, Id                        ).ConfigureAwait(false);
        await                             writer.SafeWriteObjectArrayToElementAsync  (     "meterValue",       null, null, MeterValues               ).ConfigureAwait(false);
        await                             writer.WriteStringEnumToElementAsync  (     "status",           null, null, Status                    ).ConfigureAwait(false);
        await                             writer.SafeWriteInt64ToElementAsync   (     "statusUpdateTime", null, null, StatusUpdateTime          ).ConfigureAwait(false);
        await                             writer.SafeWriteStringEnumToElementAsync  (     "stopReason",       null, null, StopReason                ).ConfigureAwait(false);
    }
}
