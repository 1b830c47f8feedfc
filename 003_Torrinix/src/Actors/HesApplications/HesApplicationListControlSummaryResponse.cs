/*
 * Defines a response record that carries the base response's fields, an optional continuation
 * token and an optional list of controls, and converts it to and from JSON and XML. Instances are
 * built directly, from a JsonElement, or from an XmlElement with a prefix and namespace manager.
 * Both write paths emit the base fields first, then the token, then the list. Two static classes
 * add extension methods on JsonElement and XmlElement, and each of them ends at one of the
 * element-based constructors. Equality, hashing and ToString are written by hand so the list is
 * compared by its elements in order, not by the list object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications;

#region HesApplicationListControlSummaryResponse

[ XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "HesApplicationListControlSummaryResponse") ]
public sealed record HesApplicationListControlSummaryResponse
: HesApplicationResponse, IHesApplicationListControlSummaryResponse {
    /// <summary>
    /// The token is stored and written back as given and is never parsed here.
    /// </summary>
    private readonly string continuationToken;
    /// <summary>
    /// Holds whatever the active constructor produced. It is null when the public constructor gets
    /// no list, and otherwise a boxed ImmutableArray.
    /// </summary>
    private readonly IReadOnlyList<IControl> controlList;

    public HesApplicationListControlSummaryResponse(
        Guid installationId,
        string continuationToken = null,
        IEnumerable<IControl> controlList = null
    ) : base(installationId) {
        // The token is set through its init accessor, so it goes through the same path as an
        // object initializer or a with-expression.
        ContinuationToken = continuationToken;
        // ToImmutableArray enumerates the input once and copies it, so later changes to the
        // caller's collection do not show here. The ?. keeps a null argument as a null list
        // instead of an empty one.
        ControlList =  controlList?.ToImmutableArray();
    }

    /// <summary>
    /// The base reads its own fields from the same element first. This class then reads its two
    /// properties under the same names ToJson writes, so this class's JSON output can be read back
    /// by this constructor.
    /// </summary>
    internal HesApplicationListControlSummaryResponse(JsonElement json)
        : base(json) {
        ContinuationToken = json.TryGetString("continuationToken");
        ControlList = json.TryGetControlArray("controlList");
    }

    internal HesApplicationListControlSummaryResponse(XmlElement xmlElement, string defaultPrefix,
        XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr) {
        ContinuationToken = xmlElement.TryGetStringFromElement("continuationToken", defaultPrefix, nsmgr);
        // The list element is looked up with defaultPrefix, as continuationToken is, so the two
        // fields are found under the same namespace rules.
        ControlList = xmlElement.TryGetControlArrayFromElement("controlList", defaultPrefix, nsmgr);
    }

    [ JsonPropertyName("continuationToken") ]
    [ XmlElement("continuationToken") ]
    public string ContinuationToken {
        get => continuationToken;
        init => continuationToken = value;
    }

    [ JsonPropertyName("controlList") ]
    [ XmlElement("controlList") ]
    public IReadOnlyList<IControl> ControlList {
        get => controlList;
        init => controlList = value;
    }

    /// <summary>
    /// This always returns the same enum member, so every instance reports this response kind.
    /// </summary>
    [ JsonPropertyName("type") ]
    [ XmlElement("type") ]
    public override HesApplicationResponseType Type => HesApplicationResponseType.HesApplicationListControlSummaryResponse;

    /// <summary>
    /// The base properties are written before this class's own, and no start or end object is
    /// written here.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer) {
        base.ToJson(writer);
        writer.SafeWriteString("continuationToken", this.ContinuationToken);
        writer.SafeWriteObjectArray("controlList", this.ControlList);

    }

    /// <summary>
    /// The root element is written in the 2030.5 namespace. Attributes must come before child
    /// elements, because an XmlWriter cannot add attributes to an element once its content has
    /// started.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer) {
        await writer.WriteStartElementAsync(null, "HesApplicationListControlSummaryResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Child elements follow the base's elements in the same order as the JSON properties: token
    /// first, then list.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer) {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("continuationToken", null,null,this.ContinuationToken ).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("controlList",null,null,this.ControlList ).ConfigureAwait(false);
    }

    /// <summary>
    /// Declaring this in a sealed record replaces the generated member-wise equality. Two instances
    /// are equal when their token and Type match and their lists hold equal elements in the same
    /// order.
    /// </summary>
    public bool Equals(HesApplicationListControlSummaryResponse other) {
        if (other is null)
            return false;

        // Order-sensitive equality checks for ControlList
        bool controlListEqual = this.ControlList.AreSequenceEqual(other.ControlList);

        return
            (ContinuationToken, Type) == (other.ContinuationToken, other.Type) &&
            controlListEqual;
    }

    /// <summary>
    /// The tuple hash and the list's sequence hash are added together. Two instances that Equals
    /// treats as equal, with the same token, type and element order, get the same sum.
    /// </summary>
    public override int GetHashCode() => (
        ContinuationToken,
        Type
    ).GetHashCode() +
                                         ControlList.GetSequentalHashCode();

    /// <summary>
    /// This reproduces the record ToString layout, such as
    /// "HesApplicationListControlSummaryResponse { ..., ContinuationToken = abc, ControlList = ...
    /// }". The trailing space is added only when PrintMembers returns true, which this override
    /// always does.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("HesApplicationListControlSummaryResponse");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <summary>
    /// The base members come first, and the comma is added only if the base wrote something.
    /// ControlList goes through Append(object), so the list's own ToString is printed, not its
    /// elements.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ContinuationToken = ");
        builder.Append(ContinuationToken);
        builder.Append(", ControlList = ");
        builder.Append(ControlList);
        return true;
    }

    // Copy constructor for initializing new instances
    private HesApplicationListControlSummaryResponse(HesApplicationListControlSummaryResponse original) : base(original) {
        // A with-expression uses this constructor. It copies the field references, so the copy and
        // the original share the same list instance.
        continuationToken = original.continuationToken;
        controlList = original.controlList;

    }
}

#endregion

#region HesApplicationListControlSummaryResponseJsonSerializer

/// <summary>
/// These are JsonElement extension methods. Each one passes the element-based overload as the
/// converter to a generic helper, so every path builds the object through the JSON constructor.
/// </summary>
public static class HesApplicationListControlSummaryResponseJsonSerializer {

    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse
        GetHesApplicationListControlSummaryResponse(this JsonElement element) {
            return new HesApplicationListControlSummaryResponse(element);
    }



    /// <summary>
    /// This looks up the named property and converts it with the element overload above.
    /// </summary>
    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse GetHesApplicationListControlSummaryResponse(
        this JsonElement element,
        string propertyName) {
            return element.GetObject(
                propertyName,
                GetHesApplicationListControlSummaryResponse
            );
    }



    /// <summary>
    /// This differs from the named Get overload only in calling TryGetObject instead of GetObject.
    /// </summary>
    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse
        // ReSharper disable once CognitiveComplexity
        TryGetHesApplicationListControlSummaryResponse(this JsonElement element, string propertyName) {
            return element.TryGetObject(propertyName, GetHesApplicationListControlSummaryResponse);
    }



    /// <summary>
    /// The element itself is treated as the array, and each item is converted by the element
    /// overload.
    /// </summary>
    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<HesApplicationListControlSummaryResponse>
        GetHesApplicationListControlSummaryResponseArray(
        this JsonElement element) {
            return element.GetObjectArray(GetHesApplicationListControlSummaryResponse);
    }



    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<HesApplicationListControlSummaryResponse> GetHesApplicationListControlSummaryResponseArray(
        this JsonElement element,
    string propertyName) {
            return element.GetObjectArray(propertyName, GetHesApplicationListControlSummaryResponse);
    }



    /// <summary>
    /// This is the TryGetObjectArray counterpart of the named array reader.
    /// </summary>
    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<HesApplicationListControlSummaryResponse> TryGetHesApplicationListControlSummaryResponseArray(
        this JsonElement element,
    string propertyName) {
            return element.TryGetObjectArray(propertyName, GetHesApplicationListControlSummaryResponse);
    }
}

#endregion HesApplicationListControlSummaryResponseJsonSerializer

#region HesApplicationListControlSummaryResponseXmlSerializer

/// <summary>
/// These are XmlElement extension methods. Each one fills in a missing prefix with "ns" and a
/// missing namespace manager with one that binds "ns" to the 2030.5 namespace. A caller that passes
/// its own manager but no prefix must therefore have "ns" bound in that manager.
/// </summary>
public static class HesApplicationListControlSummaryResponseXmlSerializer {

    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse GetHesApplicationListControlSummaryResponseFromElement(
        this XmlElement xmlElement,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null) {
        // The namespace must match the one ToXmlAsync writes, or the child lookups in the
        // constructor would find nothing.
        const string defaultNamespace = "urn:ieee:std:2030.5:ns";
        defaultPrefix ??= "ns";
        // The manager is built only when none is passed, so nested calls that pass their manager
        // along reuse it.
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", defaultNamespace);

        return
            new HesApplicationListControlSummaryResponse(
                xmlElement, defaultPrefix, nsmgr);
    }


    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse GetHesApplicationListControlSummaryResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
    string defaultPrefix = null,
    XmlNamespaceManager nsmgr = null) {
            const string defaultNamespace = "urn:ieee:std:2030.5:ns";
            defaultPrefix ??= "ns";
            nsmgr ??= xmlElement.DefaultNamespaceManager("ns", defaultNamespace);

            // The element-based overload is the converter, so the named child is parsed with the
            // same prefix and manager resolved here.
            return
                xmlElement
                    .GetObjectFromElement(
                        propertyName, defaultPrefix, nsmgr,
                        GetHesApplicationListControlSummaryResponseFromElement
                    );
    }



    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static HesApplicationListControlSummaryResponse TryGetHesApplicationListControlSummaryResponseFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null) {
        const string defaultNamespace = "urn:ieee:std:2030.5:ns";
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", defaultNamespace);

        // This differs from the named Get overload only in calling TryGetObjectFromElement.
        return
            xmlElement
                .TryGetObjectFromElement(
                    propertyName, defaultPrefix, nsmgr,
                    GetHesApplicationListControlSummaryResponseFromElement
                );
    }



    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<HesApplicationListControlSummaryResponse>
        GetHesApplicationListControlSummaryResponseArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null) {
        const string defaultNamespace = "urn:ieee:std:2030.5:ns";
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", defaultNamespace);

        // Each matching child element is converted by the single-element reader, using the prefix
        // and manager resolved above.
        return
            xmlElement
                .GetObjectArrayFromElement(
                    propertyName, defaultPrefix, nsmgr,
                    GetHesApplicationListControlSummaryResponseFromElement
                );
    }



    [ MethodImpl(MethodImplOptions.AggressiveInlining) ]
    public static IReadOnlyList<HesApplicationListControlSummaryResponse>
        TryGetHesApplicationListControlSummaryResponseArrayFromElement(
        this XmlElement xmlElement,
    string propertyName,
        string defaultPrefix = null,
        XmlNamespaceManager nsmgr = null) {
        const string defaultNamespace = "urn:ieee:std:2030.5:ns";
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", defaultNamespace);

        // This is the TryGetObjectArrayFromElement counterpart of the array reader above.
        return
            xmlElement
                .TryGetObjectArrayFromElement(
                    propertyName, defaultPrefix, nsmgr,
                    GetHesApplicationListControlSummaryResponseFromElement
                );
    }
}

#endregion
