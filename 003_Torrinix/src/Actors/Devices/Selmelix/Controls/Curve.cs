/*
 * Curve is an immutable record describing a curve: its type, axis units and multipliers, ramp and
 * timing settings, and an optional list of point values. An instance can be built directly, read
 * from a JsonElement or an XmlElement, and written back out with a Utf8JsonWriter or an XmlWriter.
 * The JSON and XML constructors read the members in the same fixed order that ToJson and
 * WriteXmlElementsAsync write them. Required members use Get helpers and optional ones use Try
 * helpers that return nullable values. Equality and hashing cover the fourteen scalar members,
 * split into two seven-member tuples, plus an element-by-element comparison of CurveValues.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

/// <summary>
/// The type name and namespace given here are repeated as literals in ToXmlAsync, so a change to
/// one must be made in the other as well.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Curve")]
public sealed record Curve : ICurve, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// These fields back the init-only properties below. The private copy constructor at the end of
    /// the record reads them directly rather than going through the properties.
    /// </summary>
    private readonly bool? autonomousVRefEnable;
    private readonly uint? autonomousVRefTimeConstant;
    private readonly CurveType curveType;
    /// <summary>
    /// This holds null when no values were supplied. It holds an empty list only when an empty
    /// sequence was passed, so the two cases stay distinct.
    /// </summary>
    private readonly System.Collections.Generic.IReadOnlyList<ICurveValue> curveValues;
    private readonly string description;
    private readonly ushort? openLoopTms;
    private readonly ushort? rampDecTms;
    private readonly ushort? rampIncTms;
    private readonly ushort? rampPT1Tms;
    private readonly ushort? vRef;
    private readonly XFactor xFactor;
    private readonly int xMultiplier;
    private readonly YFactor yFactor;
    private readonly int yMultiplier;
    private readonly CurveUnitRefType yRefType;

    /// <summary>
    /// The first seven parameters are required. The remaining eight default to null, which marks
    /// them as absent, and the nullable members are then skipped or written according to the Safe
    /// helpers used in ToJson and WriteXmlElementsAsync.
    /// </summary>
    public Curve(CurveType curveType, string description, XFactor xFactor, int xMultiplier, YFactor yFactor, int yMultiplier, CurveUnitRefType yRefType, bool? autonomousVRefEnable = default, uint? autonomousVRefTimeConstant = default, IEnumerable<ICurveValue> curveValues = null, ushort? openLoopTms = default, ushort? rampDecTms = default, ushort? rampIncTms = default, ushort? rampPT1Tms = default, ushort? vRef = default)
    {
        AutonomousVRefEnable = autonomousVRefEnable;
        AutonomousVRefTimeConstant = autonomousVRefTimeConstant;
        CurveType = curveType;
        // ToImmutableArray enumerates the caller's sequence once and takes a snapshot, so later
        // changes to the caller's collection do not reach this record. A null argument stays null
        // instead of becoming an empty array.
        CurveValues = (curveValues != null) ? curveValues.ToImmutableArray() : null;
        Description = description;
        OpenLoopTms = openLoopTms;
        RampDecTms = rampDecTms;
        RampIncTms = rampIncTms;
        RampPT1Tms = rampPT1Tms;
        VRef = vRef;
        XFactor = xFactor;
        XMultiplier = xMultiplier;
        YFactor = yFactor;
        YMultiplier = yMultiplier;
        YRefType = yRefType;
    }
    /// <summary>
    /// The names in these attributes match the string literals used by the hand-written JSON and
    /// XML code below. Renaming one of them does not change what those methods read or write.
    /// </summary>
    [XmlElement("autonomousVRefEnable")]
    [JsonPropertyName("autonomousVRefEnable")]
    public bool? AutonomousVRefEnable
    {
        get
        {
            return autonomousVRefEnable;
        }
        init
        {
            autonomousVRefEnable = value;
        }
    }

    [XmlElement("autonomousVRefTimeConstant")]
    [JsonPropertyName("autonomousVRefTimeConstant")]
    public uint? AutonomousVRefTimeConstant
    {
        get
        {
            return autonomousVRefTimeConstant;
        }
        init
        {
            autonomousVRefTimeConstant = value;
        }
    }

    /// <summary>
    /// Gets the type of curve being referenced; associated curveData need to conform to defined type.
    /// Required by IEEE 2030.5-2018.
    /// </summary>
    [XmlElement("curveType")]
    [JsonPropertyName("curveType")]
    public CurveType CurveType
    {
        get
        {
            return curveType;
        }
        init
        {
            curveType = value;
        }
    }

    /// <summary>
    /// Gets an X/Y pair to the parent curve.
    /// Note: the max or the range of X values is fixed as the offset to the base value.
    /// </summary>
    [XmlElement("curveValues")]
    [JsonPropertyName("curveValues")]
    public System.Collections.Generic.IReadOnlyList<ICurveValue> CurveValues
    {
        get
        {
            return curveValues;
        }
        // Unlike the constructor, this accessor stores the list reference exactly as given. An
        // object initializer or a with expression that sets CurveValues therefore shares the
        // caller's list rather than copying it.
        init
        {
            curveValues = value;
        }
    }

    /// <summary>
    /// Gets the description of the curve.
    /// </summary>
    [XmlElement("description")]
    [JsonPropertyName("description")]
    public string Description
    {
        get
        {
            return description;
        }
        init
        {
            description = value;
        }
    }

    /// <summary>
    /// Gets the open loop response time, which is the time for the DER to ramp up to 90% if its target
    /// in the current power direction based on a 0% to 100% step change in the governing DER curve
    /// (voltage standard uses adaptive category III response).
    /// Required for IEEE 2030.5-2018 Volt-Var, Frequency-Watt Par, Freq-Watt Curve, and Power Factor controls.
    /// </summary>
    [XmlElement("openLoopTms")]
    [JsonPropertyName("openLoopTms")]
    public ushort? OpenLoopTms
    {
        get
        {
            return openLoopTms;
        }
        init
        {
            openLoopTms = value;
        }
    }

    /// <summary>
    /// Gets the decreasing rate of change limit in percent.
    /// </summary>
    [XmlElement("rampDecTms")]
    [JsonPropertyName("rampDecTms")]
    public ushort? RampDecTms
    {
        get
        {
            return rampDecTms;
        }
        init
        {
            rampDecTms = value;
        }
    }

    /// <summary>
    /// Gets the increasing rate of change limit in percent.
    /// </summary>
    [XmlElement("rampIncTms")]
    [JsonPropertyName("rampIncTms")]
    public ushort? RampIncTms
    {
        get
        {
            return rampIncTms;
        }
        init
        {
            rampIncTms = value;
        }
    }

    /// <summary>
    /// Gets the ramp pause time.
    /// </summary>
    [XmlElement("rampPT1Tms")]
    [JsonPropertyName("rampPT1Tms")]
    public ushort? RampPT1Tms
    {
        get
        {
            return rampPT1Tms;
        }
        init
        {
            rampPT1Tms = value;
        }
    }

    /// <summary>
    /// Gets the reference quantity used with the autonomousVRefTimeConstant attribute when WGra does not match the effected function's mode's
    /// DER function parameter readWattTimeWindow.
    /// Required for IEEE 2030.5-2018 Volt-Var and Power Factor controls.
    /// </summary>
    [XmlElement("vRef")]
    [JsonPropertyName("vRef")]
    public ushort? VRef
    {
        get
        {
            return vRef;
        }
        init
        {
            vRef = value;
        }
    }

    /// <summary>
    /// Gets the x-axis units.
    /// </summary>
    [XmlElement("xFactor")]
    [JsonPropertyName("xFactor")]
    public XFactor XFactor
    {
        get
        {
            return xFactor;
        }
        init
        {
            xFactor = value;
        }
    }

    /// <summary>
    /// Gets the x-axis multiplier.
    /// </summary>
    [XmlElement("xMultiplier")]
    [JsonPropertyName("xMultiplier")]
    public int XMultiplier
    {
        get
        {
            return xMultiplier;
        }
        init
        {
            xMultiplier = value;
        }
    }

    /// <summary>
    /// Gets the y-axis units of measure.
    /// </summary>
    [XmlElement("yFactor")]
    [JsonPropertyName("yFactor")]
    public YFactor YFactor
    {
        get
        {
            return yFactor;
        }
        init
        {
            yFactor = value;
        }
    }

    /// <summary>
    /// Gets the y-axis multiplier.
    /// </summary>
    [XmlElement("yMultiplier")]
    [JsonPropertyName("yMultiplier")]
    public int YMultiplier
    {
        get
        {
            return yMultiplier;
        }
        init
        {
            yMultiplier = value;
        }
    }

    /// <summary>
    /// Gets the base value for the y-axis (i.e. the x "intercept" of the y-axis).
    /// </summary>
    [XmlElement("yRefType")]
    [JsonPropertyName("yRefType")]
    public CurveUnitRefType YRefType
    {
        get
        {
            return yRefType;
        }
        init
        {
            yRefType = value;
        }
    }

    /// <summary>
    /// Each member is looked up by its property name. Description, the enum members and the two
    /// multipliers use the Get form and are treated as required. The other members use the Try form
    /// and come back as nullable values.
    /// </summary>
    internal Curve(JsonElement json)
    {
        AutonomousVRefEnable = json.TryGetBoolean("autonomousVRefEnable");
        AutonomousVRefTimeConstant = json.TryGetUInt32("autonomousVRefTimeConstant");
        // Each enum is parsed by a dedicated serializer for its type, not by a generic converter,
        // so the accepted text forms are defined in those classes.
        CurveType = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveTypeJsonSerializer.GetCurveType(json, "curveType");
        // CurveValues is read with the Try form like the other optional members, so its nullable
        // result matches the null case of the public constructor.
        CurveValues = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveValueJsonSerializer.TryGetCurveValueArray(json, "curveValues");
        Description = json.GetString("description");
        OpenLoopTms = json.TryGetUInt16("openLoopTms");
        RampDecTms = json.TryGetUInt16("rampDecTms");
        RampIncTms = json.TryGetUInt16("rampIncTms");
        RampPT1Tms = json.TryGetUInt16("rampPT1Tms");
        VRef = json.TryGetUInt16("vRef");
        XFactor = global::Torrinix.Actors.Devices.Selmelix.Controls.XFactorJsonSerializer.GetXFactor(json, "xFactor");
        XMultiplier = json.GetInt32("xMultiplier");
        YFactor = global::Torrinix.Actors.Devices.Selmelix.Controls.YFactorJsonSerializer.GetYFactor(json, "yFactor");
        YMultiplier = json.GetInt32("yMultiplier");
        YRefType = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveUnitRefTypeJsonSerializer.GetCurveUnitRefType(json, "yRefType");
    }

    /// <summary>
    /// Only property/value pairs are written here, with no WriteStartObject or WriteEndObject. The
    /// caller must open the JSON object before this call and close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        // Nullable members go through the Safe writers, while required members are written
        // unconditionally. The order matches the JSON constructor, which keeps round-tripped
        // output stable.
        writer.SafeWriteBoolean("autonomousVRefEnable", AutonomousVRefEnable);
        writer.SafeWriteUInt32("autonomousVRefTimeConstant", AutonomousVRefTimeConstant);
        writer.WriteEnum("curveType", CurveType);
        writer.SafeWriteObjectArray("curveValues", CurveValues);
        writer.WriteString("description", Description);
        writer.SafeWriteUInt16("openLoopTms", OpenLoopTms);
        writer.SafeWriteUInt16("rampDecTms", RampDecTms);
        writer.SafeWriteUInt16("rampIncTms", RampIncTms);
        writer.SafeWriteUInt16("rampPT1Tms", RampPT1Tms);
        writer.SafeWriteUInt16("vRef", VRef);
        writer.WriteEnum("xFactor", XFactor);
        writer.WriteInt32("xMultiplier", XMultiplier);
        writer.WriteEnum("yFactor", YFactor);
        writer.WriteInt32("yMultiplier", YMultiplier);
        writer.WriteEnum("yRefType", YRefType);
    }

    /// <summary>
    /// The XML counterpart of the JSON constructor. The defaultPrefix and nsmgr arguments are
    /// passed to each element lookup so that namespaced child elements can be resolved.
    /// </summary>
    internal Curve(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        AutonomousVRefEnable = xmlElement.TryGetBooleanFromElement("autonomousVRefEnable", defaultPrefix, nsmgr);
        AutonomousVRefTimeConstant = xmlElement.TryGetUInt32FromElement("autonomousVRefTimeConstant", defaultPrefix, nsmgr);
        CurveType = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveTypeXmlSerializer.GetCurveTypeFromElement(xmlElement, "curveType", "", nsmgr);
        CurveValues = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveValueXmlSerializer.TryGetCurveValueArrayFromElement(xmlElement, "curveValues", "", nsmgr);
        Description = xmlElement.GetStringFromElement("description", defaultPrefix, nsmgr);
        OpenLoopTms = xmlElement.TryGetUInt16FromElement("openLoopTms", defaultPrefix, nsmgr);
        RampDecTms = xmlElement.TryGetUInt16FromElement("rampDecTms", defaultPrefix, nsmgr);
        RampIncTms = xmlElement.TryGetUInt16FromElement("rampIncTms", defaultPrefix, nsmgr);
        RampPT1Tms = xmlElement.TryGetUInt16FromElement("rampPT1Tms", defaultPrefix, nsmgr);
        VRef = xmlElement.TryGetUInt16FromElement("vRef", defaultPrefix, nsmgr);
        XFactor = global::Torrinix.Actors.Devices.Selmelix.Controls.XFactorXmlSerializer.GetXFactorFromElement(xmlElement, "xFactor", "", nsmgr);
        XMultiplier = xmlElement.GetInt32FromElement("xMultiplier", defaultPrefix, nsmgr);
        YFactor = global::Torrinix.Actors.Devices.Selmelix.Controls.YFactorXmlSerializer.GetYFactorFromElement(xmlElement, "yFactor", "", nsmgr);
        YMultiplier = xmlElement.GetInt32FromElement("yMultiplier", defaultPrefix, nsmgr);
        YRefType = global::Torrinix.Actors.Devices.Selmelix.Controls.CurveUnitRefTypeXmlSerializer.GetCurveUnitRefTypeFromElement(xmlElement, "yRefType", "", nsmgr);
    }

    /// <summary>
    /// This writes the complete Curve element in the same namespace declared on the type.
    /// Attributes are written before child elements because an XmlWriter accepts attributes only
    /// before any content of the open element.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Curve", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// Curve has no XML attributes, so this returns an already-completed ValueTask without
    /// allocating. It still exists so that ToXmlAsync follows the same attributes-then-elements
    /// sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default(ValueTask);
    }

    /// <summary>
    /// Child elements are written in the same order as the XML constructor reads them. Each await
    /// uses ConfigureAwait(false), so the continuations do not return to a captured context.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteBooleanToElementAsync("autonomousVRefEnable", null, null, AutonomousVRefEnable).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt32ToElementAsync("autonomousVRefTimeConstant", null, null, AutonomousVRefTimeConstant).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEnumToElementAsync("curveType", null, null, CurveType).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteObjectArrayToElementAsync("curveValues", null, null, CurveValues).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteStringToElementAsync("description", null, null, Description).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt16ToElementAsync("openLoopTms", null, null, OpenLoopTms).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt16ToElementAsync("rampDecTms", null, null, RampDecTms).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt16ToElementAsync("rampIncTms", null, null, RampIncTms).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt16ToElementAsync("rampPT1Tms", null, null, RampPT1Tms).ConfigureAwait(continueOnCapturedContext: false);
        await writer.SafeWriteUInt16ToElementAsync("vRef", null, null, VRef).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEnumToElementAsync("xFactor", null, null, XFactor).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteInt32ToElementAsync("xMultiplier", null, null, XMultiplier).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEnumToElementAsync("yFactor", null, null, YFactor).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteInt32ToElementAsync("yMultiplier", null, null, YMultiplier).ConfigureAwait(continueOnCapturedContext: false);
        await writer.WriteEnumToElementAsync("yRefType", null, null, YRefType).ConfigureAwait(continueOnCapturedContext: false);
    }

    /// <summary>
    /// The cast to object makes the null check a reference comparison. This matters because the
    /// record's == operator itself calls Equals and would recurse.
    /// </summary>
    public bool Equals(Curve other)
    {
        if ((object)other != null)
        {
            Curve curve = other;
            // The fourteen scalar members are compared as two seven-element tuples, each using
            // StructuralEqualityComparer. For the nullable, enum, int and string members here,
            // this amounts to their ordinary Equals, with two nulls counting as equal. The &&
            // short-circuits, so the second tuple is built only if the first one matches.
            if (((IStructuralEquatable)(AutonomousVRefEnable, AutonomousVRefTimeConstant, CurveType, Description, OpenLoopTms, RampDecTms, RampIncTms)).Equals((curve.AutonomousVRefEnable, curve.AutonomousVRefTimeConstant, curve.CurveType, curve.Description, curve.OpenLoopTms, curve.RampDecTms, curve.RampIncTms), StructuralComparisons.StructuralEqualityComparer)
                && ((IStructuralEquatable)(RampPT1Tms, VRef, XFactor, XMultiplier, YFactor, YMultiplier, YRefType)).Equals((curve.RampPT1Tms, curve.VRef, curve.XFactor, curve.XMultiplier, curve.YFactor, curve.YMultiplier, curve.YRefType), StructuralComparisons.StructuralEqualityComparer))
            {
                // The point list is compared last, element by element, and only after every scalar
                // member has matched. The comparison therefore stops before walking the list
                // whenever a cheaper field differs.
                return CurveValues.AreSequenceEqual(curve.CurveValues);
            }
        }
        return false;
    }

    /// <summary>
    /// The hash uses exactly the members that Equals compares, so equal curves always produce equal
    /// hashes. The three parts are summed, and overflow wraps in the default unchecked context
    /// instead of throwing.
    /// </summary>
    public override int GetHashCode()
    {
        return ((IStructuralEquatable)(AutonomousVRefEnable, AutonomousVRefTimeConstant, CurveType, Description, OpenLoopTms, RampDecTms, RampIncTms)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + ((IStructuralEquatable)(RampPT1Tms, VRef, XFactor, XMultiplier, YFactor, YMultiplier, YRefType)).GetHashCode(StructuralComparisons.StructuralEqualityComparer)
            + CurveValues.GetSequentalHashCode();
    }

    /// <summary>
    /// The output has the form "Curve { AutonomousVRefEnable = True, ... }". Null nullable members
    /// print as nothing, so a curve without a time constant shows "AutonomousVRefTimeConstant = ,
    /// CurveType = ...".
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("Curve");
        stringBuilder.Append(" { ");
        // PrintMembers always returns true here, so a space is always added before the closing
        // brace.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // This throws InsufficientExecutionStackException instead of overflowing the stack if
        // nested ToString calls go too deep.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("AutonomousVRefEnable = ");
        builder.Append(AutonomousVRefEnable);
        builder.Append(", AutonomousVRefTimeConstant = ");
        builder.Append(AutonomousVRefTimeConstant);
        builder.Append(", CurveType = ");
        builder.Append(CurveType);
        builder.Append(", CurveValues = ");
        // The list is appended through its own ToString. The individual curve values are not
        // enumerated by this method.
        builder.Append(CurveValues);
        builder.Append(", Description = ");
        builder.Append(Description);
        builder.Append(", OpenLoopTms = ");
        builder.Append(OpenLoopTms);
        builder.Append(", RampDecTms = ");
        builder.Append(RampDecTms);
        builder.Append(", RampIncTms = ");
        builder.Append(RampIncTms);
        builder.Append(", RampPT1Tms = ");
        builder.Append(RampPT1Tms);
        builder.Append(", VRef = ");
        builder.Append(VRef);
        builder.Append(", XFactor = ");
        builder.Append(XFactor);
        builder.Append(", XMultiplier = ");
        builder.Append(XMultiplier);
        builder.Append(", YFactor = ");
        builder.Append(YFactor);
        builder.Append(", YMultiplier = ");
        builder.Append(YMultiplier);
        builder.Append(", YRefType = ");
        builder.Append(YRefType);
        return true;
    }

    /// <summary>
    /// The with expression uses this constructor to copy every field before applying its init
    /// assignments. The curveValues reference is shared with the original rather than cloned.
    /// </summary>
    private Curve(Curve original)
    {
        autonomousVRefEnable = original.autonomousVRefEnable;
        autonomousVRefTimeConstant = original.autonomousVRefTimeConstant;
        curveType = original.curveType;
        curveValues = original.curveValues;
        description = original.description;
        openLoopTms = original.openLoopTms;
        rampDecTms = original.rampDecTms;
        rampIncTms = original.rampIncTms;
        rampPT1Tms = original.rampPT1Tms;
        vRef = original.vRef;
        xFactor = original.xFactor;
        xMultiplier = original.xMultiplier;
        yFactor = original.yFactor;
        yMultiplier = original.yMultiplier;
        yRefType = original.yRefType;
    }
}
