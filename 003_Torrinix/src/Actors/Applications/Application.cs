using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Actors.Applications.ClientApplications;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications;

[XmlType(TypeName = "Application", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record Application : VirtualActor, IApplication {
    #region Constructors
    protected Application(Guid id, string name, Guid ownerId, string? description = null, IEnumerable<string>? hashTags = null, bool? isRemoved = null, DateTimeOffset? removedDate = null, IRoleScopes? roleScopes = null) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes) {}

    protected Application(JsonElement json) : base(json) {}

    protected Application(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) {}
    #endregion


    #region ToString
    public override string ToString() {
        var builder = new StringBuilder();
        builder.Append(value: nameof(Application));
        builder.Append(value: " { ");

        if (PrintMembers(builder: builder)) {
            builder.Append(value: ' ');
        }

        builder.Append(value: '}');

        return builder.ToString();
    }


    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder: builder);
    #endregion


    #region Hash Code
    public override int GetHashCode() => base.GetHashCode();
    #endregion


    #region Equality
    public virtual bool Equals(Application? other) => ReferenceEquals(objA: this, objB: other) || base.Equals(other: (VirtualActor?) other);


    protected override Type EqualityContract => typeof(Application);
    #endregion


    #region Copy Constructor
    protected Application(Application original) : base(original: original) {}
    #endregion
}

public static class ApplicationJsonSerializer
{
    public static Application? GetApplication(this JsonElement element)
        => element.GetString("pk") switch {
                                                           // ClientApplication
                                                           "Actors/Applications/ClientApplications/TorrinixClientApplication" => element.GetTorrinixClientApplication(),

                                                           "Actors/Applications/TorrinixApplications/TorrinixApplication" => element.GetTorrinixApplication(),

                                                           _ => throw new JsonException(message:
                                                                                        $"Invalid virtual discriminator: '{element.GetString("pk")}'."),
                                                       };

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Application? GetApplication(this JsonElement element, string propertyName) => element.GetObject(propertyName: propertyName, allocator: element => element.GetApplication());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Application? TryGetApplication(this JsonElement element, string propertyName) => element.TryGetObject(propertyName: propertyName, allocator: element => element.GetApplication());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Application>? GetApplicationArray(this JsonElement element) => element.GetObjectArray<Application>(allocator: element => element.GetApplication());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Application>? GetApplicationArray(this JsonElement element, string propertyName) =>
        element.GetObjectArray<Application>(propertyName: propertyName, allocator: element => element.GetApplication());

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Application>? TryGetApplicationArray(this JsonElement element, string propertyName) =>
        element.TryGetObjectArray<Application>(propertyName: propertyName, allocator: element => element.GetApplication());


    internal static ApplicationController? GetApplicationController(this JsonElement element)
        => element.GetString("pk") switch {
                                                           // ClientApplication
                                                           "Actors/Applications/ClientApplications/TorrinixClientApplication" => element.GetTorrinixClientApplicationController(),

                                                           "Actors/Applications/TorrinixApplications/TorrinixApplication" => element.GetTorrinixApplicationController(),

                                                           _ => throw new JsonException(message:
                                                                                        $"Invalid virtual discriminator: '{element.GetString("pk")}'."),
                                                       };
}

public static class ApplicationXmlSerializer {
    public static Application? GetApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) {
        switch (xmlElement.GetStringFromElement(propertyName: "pk",
                                                defaultPrefix: defaultPrefix ?? "ns",
                                                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: defaultPrefix ?? "ns"))) {
            // Application
            case "Actors/Applications/TorrinixApplications/TorrinixApplication": return xmlElement.GetTorrinixApplicationFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);

            case "Actors/Applications/ClientApplications/TorrinixClientApplication": return xmlElement.GetTorrinixClientApplicationFromElement(defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr);
            default:
                throw new JsonException(message:
                                        $"Invalid virtual discriminator: '{xmlElement.GetStringFromElement(propertyName: "pk", defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: defaultPrefix ?? "ns"))}'.");
        }
    }


    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Application? GetApplicationFromElement(this XmlElement xmlElement,
                                                         string propertyName,
                                                         string? defaultPrefix = null,
                                                         XmlNamespaceManager? nsmgr = null
                                                        )
        => xmlElement.GetObjectFromElement(propertyName: propertyName,
                                           defaultPrefix: defaultPrefix ?? "ns",
                                           nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                           GetApplicationFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static Application? TryGetApplicationFromElement(this XmlElement xmlElement,
                                                            string propertyName,
                                                            string? defaultPrefix = null,
                                                            XmlNamespaceManager? nsmgr = null
                                                           )
        => xmlElement.TryGetObjectFromElement(propertyName: propertyName,
                                              defaultPrefix: defaultPrefix ?? "ns",
                                              nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                              GetApplicationFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Application>? GetApplicationArrayFromElement(this XmlElement xmlElement,
                                                                             string propertyName,
                                                                             string? defaultPrefix = null,
                                                                             XmlNamespaceManager? nsmgr = null
                                                                            )
        => xmlElement.GetObjectArrayFromElement(propertyName: propertyName,
                                                defaultPrefix: defaultPrefix ?? "ns",
                                                nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                                GetApplicationFromElement);

    [MethodImpl(methodImplOptions: MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<Application>? TryGetApplicationArrayFromElement(this XmlElement xmlElement,
                                                                                string propertyName,
                                                                                string? defaultPrefix = null,
                                                                                XmlNamespaceManager? nsmgr = null
                                                                               )
        => xmlElement.TryGetObjectArrayFromElement(propertyName: propertyName,
                                                   defaultPrefix: defaultPrefix ?? "ns",
                                                   nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
                                                   GetApplicationFromElement);
}
