/*
 * Holds an application's descriptive data (name, description, hash tags, removal flag and date) by
 * passing all of it to the VirtualActorDefinition base, and adds two static classes of extension
 * methods that build it from JSON or XML elements. Unlike the Application readers, which switch on
 * a "pk" discriminator, every reader here constructs ApplicationDefinition directly, so any
 * element is read as this one concrete type. The property-name and array variants hand the
 * single-element reader to shared GetObject, TryGetObject and array helpers as an allocator, so
 * per-element reading lives in one place. The XML readers supply the "ns" prefix and a namespace
 * manager for the 2030.5 namespace when the caller passes none.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications;

/// <summary>
/// Maps the record to the ApplicationDefinition element in the same namespace that the XML readers
/// below bind to the "ns" prefix by default.
/// </summary>
[XmlType(TypeName = "ApplicationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public record ApplicationDefinition : VirtualActorDefinition, IApplicationDefinition {
    #region Constructors
    /// <summary>
    /// Every optional value goes to the base unchanged, so a null here stays null and the base
    /// decides any default.
    /// </summary>
    public ApplicationDefinition(string name, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null) : base(name: name, description: description, hashTags: hashTags, isRemoved: isRemoved, removedDate: removedDate) {}

    /// <summary>
    /// All field reading is done by the base; this record adds no state of its own to read.
    /// </summary>
    internal ApplicationDefinition(JsonElement json) : base(json: json) {}

    /// <summary>
    /// Expects a non-null prefix and namespace manager; the XML serializer below fills in defaults
    /// before calling it.
    /// </summary>
    internal ApplicationDefinition(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement: xmlElement, defaultPrefix: defaultPrefix, nsmgr: nsmgr) {}
    #endregion


    #region ToString
    /// <summary>
    /// Wraps the base members in the type name; if PrintMembers writes nothing and returns false,
    /// the result is "ApplicationDefinition { }", otherwise a space is added before the closing
    /// brace.
    /// </summary>
    public override string ToString() {
        var builder = new StringBuilder();
        builder.Append(value: nameof(ApplicationDefinition));
        builder.Append(value: " { ");

        if (PrintMembers(builder: builder)) {
            builder.Append(value: ' ');
        }

        builder.Append(value: '}');

        return builder.ToString();
    }


    /// <summary>
    /// Adds no members of its own, so the printed list is exactly the base's.
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder: builder);
    #endregion


    #region Hash Code
    /// <summary>
    /// The record declares no extra fields, so the base hash stays consistent with the Equals
    /// below.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();
    #endregion


    #region Equality
    /// <summary>
    /// A reference match returns at once; otherwise base record equality runs, which also compares
    /// EqualityContract, so a plain VirtualActorDefinition with the same values is not equal to
    /// this.
    /// </summary>
    public virtual bool Equals(ApplicationDefinition? other) => ReferenceEquals(objA: this, objB: other) || base.Equals(other: (VirtualActorDefinition?) other);


    /// <summary>
    /// Ties equality to this exact type, so instances of a derived record never compare equal to a
    /// plain ApplicationDefinition.
    /// </summary>
    protected override Type EqualityContract => typeof(ApplicationDefinition);
    #endregion


    #region Copy Constructor
    /// <summary>
    /// Used by "with" expressions; copying is done entirely by the base.
    /// </summary>
    protected ApplicationDefinition(ApplicationDefinition original) : base(original: original) {}
    #endregion
}

public static class ApplicationDefinitionJsonSerializer
{
    /// <summary>
    /// No discriminator is checked, so any JSON object passed here becomes an
    /// ApplicationDefinition.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? GetApplicationDefinition(this JsonElement element) => new ApplicationDefinition(json: element);

    /// <summary>
    /// The lambda is the allocator the shared helper calls on the element found under propertyName.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? GetApplicationDefinition(this JsonElement element, string propertyName) => element.GetObject(propertyName: propertyName, allocator: element => element.GetApplicationDefinition());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? TryGetApplicationDefinition(this JsonElement element, string propertyName) => element.TryGetObject(propertyName: propertyName, allocator: element => element.GetApplicationDefinition());

    /// <summary>
    /// Applies the same single-element reader to each array item.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationDefinition>? GetApplicationDefinitionArray(this JsonElement element) => element.GetObjectArray<ApplicationDefinition>(allocator: element => element.GetApplicationDefinition());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationDefinition>? GetApplicationDefinitionArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray<ApplicationDefinition>(propertyName: propertyName, allocator: element => element.GetApplicationDefinition());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationDefinition>? TryGetApplicationDefinitionArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray<ApplicationDefinition>(propertyName: propertyName, allocator: element => element.GetApplicationDefinition());
}

public static class ApplicationDefinitionXmlSerializer {
    /// <summary>
    /// Without a caller manager, the generated one binds "ns" to the 2030.5 namespace, whatever
    /// defaultPrefix is given.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? GetApplicationDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// Defaults are resolved here, then the single-element overload is passed as the reader for the
    /// child found under propertyName.
    /// </summary>
    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? GetApplicationDefinitionFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string? defaultPrefix = null,
                                                                             XmlNamespaceManager? nsmgr = null
                                                                            )
        => xmlElement.GetObjectFromElement(propertyName: propertyName,
                                           defaultPrefix: defaultPrefix ?? "ns",
                                           nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                           GetApplicationDefinitionFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static ApplicationDefinition? TryGetApplicationDefinitionFromElement(this XmlElement xmlElement,
                                                                                string propertyName,
                                                                                string? defaultPrefix = null,
                                                                                XmlNamespaceManager? nsmgr = null
                                                                               )
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName,
                                              defaultPrefix: defaultPrefix ?? "ns",
                                              nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                              GetApplicationDefinitionFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationDefinition>? GetApplicationDefinitionArrayFromElement(this XmlElement xmlElement,
                                                                                                 string propertyName,
                                                                                                 string? defaultPrefix = null,
                                                                                                 XmlNamespaceManager? nsmgr = null
                                                                                                )
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName,
                                                defaultPrefix: defaultPrefix ?? "ns",
                                                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                                GetApplicationDefinitionFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ApplicationDefinition>? TryGetApplicationDefinitionArrayFromElement(this XmlElement xmlElement,
                                                                                                    string propertyName,
                                                                                                    string? defaultPrefix = null,
                                                                                                    XmlNamespaceManager? nsmgr = null
                                                                                                   )
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName,
                                                   defaultPrefix: defaultPrefix ?? "ns",
                                                   nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                                   GetApplicationDefinitionFromElement);
}
