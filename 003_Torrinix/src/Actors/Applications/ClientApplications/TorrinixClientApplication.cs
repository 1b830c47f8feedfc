using Torrinix.Actors.Authorization;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.ClientApplications;


/// <summary>
/// Represents a client or end-user application for a particular {T:Torrinix.Actors.Users.User})
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TorrinixClientApplication")]
public sealed partial record TorrinixClientApplication : Application, ITorrinixClientApplication
{
    /// <summary>
    ///  The HES identifier for the installation of the ClientApplication
    /// </summary>
    [JsonPropertyName("hesApplicationId")]
    [XmlElement("hesApplicationId")]
    public Guid? HesApplicationId { get; init; }
    
    /// <summary>
    /// True if this specific instance of an installation is a single-page-application. This has a specific relationship
    /// to OAuth redirect URI's. 
    /// </summary>
    /// <remarks>
    /// For <see langword="true"/> the installation has a header with the origin as this <see cref="IApplication"/>
    /// for XSS threats.
    /// </remarks>
    [JsonPropertyName("isSpa")]
    [XmlElement("isSpa")]
    public bool IsSpa { get; init; }


    /// <summary>
    /// True if the installation has a specialized permission definitions. This will require special
    /// client identification behavior for Oauth.
    /// </summary>
    [JsonPropertyName("requiresApplicationPermissionsType")]
    [XmlElement("requiresApplicationPermissionsType")]
    public bool? RequiresApplicationPermissionsType { get; init; }
    
    /// <summary>
    /// On installations with similar permissions, the role represents the promoted access for the application.
    /// </summary>
    [JsonPropertyName("role")]
    [XmlElement("role")]
    public RoleQualifier? Role { get; init; }
}


public partial record TorrinixClientApplication
{
    /// <inheritdoc/>
    [JsonPropertyName("pk")]
    [XmlElement("pk")]
    public sealed override string Type 
    { 
        // Sealed override, so no subtype can change the discriminator. The value is the file path
        // of this type, and it is serialized under the "pk" name in both JSON and XML, so changing
        // this string changes the key that stored or transmitted records carry.
        get
        {
        	// Readers and stored data match on this exact literal. Renaming or moving the class
        	// does not update it, so the value has to be kept stable by hand.
        	return "Actors/Applications/ClientApplications/TorrinixClientApplication";
        } 
    }
    /// <summary>
    /// Prints the properties of <see cref="TorrinixClientApplication"/>
    /// using the StringBuilder.
    /// </summary>
    public override string ToString()
    {
        // This replaces the compiler-generated record ToString so the output names this concrete
        // type and lists its members in a fixed order.
        StringBuilder builder = new();
        
        builder.Append(nameof(TorrinixClientApplication));
        builder.Append(" { ");
        // PrintMembers here always returns true, so the closing space is always added. For
        // example, the output ends with "Role = User }" rather than "Role = User}".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }
    
    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base members come first and take the separator only when the base reports that it
        // wrote something. This keeps a leading ", " out of the output when the base has no
        // members.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        
        builder.Append("HesApplicationId = ");
        // A null HesApplicationId prints as an empty string because Nullable<T>.ToString returns
        // "" when HasValue is false. The output then reads "HesApplicationId = , IsSpa = ...".
        builder.Append(this.HesApplicationId.ToString());
        builder.Append(", IsSpa = ");
        builder.Append(this.IsSpa.ToString());
        builder.Append(", RequiresApplicationPermissionsType = ");
        // A null tri-state flag prints as empty, the same as a null Guid, so "not set" and an
        // empty value look identical in this text.
        builder.Append(this.RequiresApplicationPermissionsType.ToString());
        builder.Append(", Role = ");
        // A null Role also prints as empty. Calling ToString on a Nullable enum does not throw.
        builder.Append(this.Role.ToString());
        return true;
    }
    
    /// <summary>
    /// Initializes a new instance of the <see cref="TorrinixClientApplication"/> record.
    /// </summary>
    /// <param name="id">The xml:id of the Torrinix.Graph.Vertices.Vertex as a Guid.</param>
    /// <param name="isSpa">True if this specific instance of an installation is a single-page-application.
    /// This has a specific relationship to OAuth redirect URI's</param>
    /// <param name="name">A required human-readable <see cref="string"/> representing 
    /// the <see cref="Torrinix.Graph.Vertices.IVertex"/> name.</param>
    /// <param name="ownerId">The <see cref="Guid"/> that represents the owner.</param>
    /// <param name="description">Additional information about what the application can do.</param>
    /// <param name="hashTags">A collection of hashtags associated with the <see cref="Resource"/></param>
    /// <param name="hesApplicationId">The HES identifier for the installation of the ClientApplication</param>
    /// <param name="isRemoved">A flag to indicate if the <see cref="IVertex"/> has been logically deleted.</param>
    /// <param name="removedDate">The date-time stamp that represents the removal of the <see cref="Resource"/>.</param>
    /// <param name="requiresApplicationPermissionsType">True if the installation has a specialized permission 
    /// definitions. This will require special client identification behavior for Oauth.</param>
    /// <param name="role">On installations with similar permissions, the role represents the promoted 
    /// access for the application.</param>
    /// <param name="roleScopes">A collection of resource $type - read-write pairs that represent how a role 
    /// grants access to the REST endpoints.</param>
    public TorrinixClientApplication(
        Guid id
      , bool isSpa
      , string name
      , Guid ownerId
      , string? description = null
      , IEnumerable<string>? hashTags = null
      , Guid? hesApplicationId = null
      , bool? isRemoved = null
      , DateTimeOffset? removedDate = null
      , bool? requiresApplicationPermissionsType = null
      , RoleQualifier? role = null
      , IRoleScopes? roleScopes = null
      ) : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
       // The init-only properties are assigned in the constructor body after the base constructor
       // has run. The order of these four assignments has no effect on one another.
       this.HesApplicationId = hesApplicationId;
       this.IsSpa = isSpa;
       this.RequiresApplicationPermissionsType = requiresApplicationPermissionsType;
       this.Role = role;
    }

    /// <summary>
    /// Create a new <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> data used to initialize the <see cref="TorrinixClientApplication"/> properties.</param>
    /// <exception cref="ArgumentNullException">The <paramref name="json"/> is missing a required property.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    internal TorrinixClientApplication(JsonElement json) : base(json)
    {
        // The HES id, the permissions flag and the role are optional and read with TryGet, so each
        // stays null when absent. IsSpa is read with GetBoolean and is required, so JSON that
        // omits it fails during construction.
        this.HesApplicationId = json.TryGetGuid("hesApplicationId");
        this.IsSpa = json.GetBoolean("isSpa");
        this.RequiresApplicationPermissionsType = json.TryGetBoolean("requiresApplicationPermissionsType");
        // The role reader is called as a static method with the element passed in, rather than
        // through extension syntax. A missing "role" property yields null.
        this.Role = RoleQualifierJsonSerializer.TryGetRoleQualifier(json, "role");
    }

    /// <summary>
    /// Create a new <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/>. 
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that will provide property value data.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param>
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    internal TorrinixClientApplication(
        XmlElement xmlElement
      , string defaultPrefix
      , XmlNamespaceManager? nsmgr)
      : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The XML reader mirrors the JSON reader: isSpa is required and the other three elements
        // are optional.
        this.HesApplicationId = xmlElement.TryGetGuidFromElement("hesApplicationId", defaultPrefix, nsmgr);
        this.IsSpa = xmlElement.GetBooleanFromElement("isSpa", defaultPrefix, nsmgr);
        this.RequiresApplicationPermissionsType = xmlElement.TryGetBooleanFromElement("requiresApplicationPermissionsType", defaultPrefix, nsmgr);
        // The role lookup passes defaultPrefix as the prefix, like the three lines
        // above. Changing this argument changes how the role element is matched.
        this.Role = RoleQualifierXmlSerializer.TryGetRoleQualifierFromElement(xmlElement, "role", defaultPrefix, nsmgr);
    }
}
#pragma warning disable IDE0060 // Remove unused parameter
public partial record TorrinixClientApplication
{
    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // The base fields are written first and this type's fields are appended after them. Any
        // caller that relies on the property order in the JSON depends on this sequence.
        base.ToJson(writer);
        
        // The SafeWrite helpers take the nullable values, while isSpa uses the plain writer
        // because it is never null and is always emitted.
        writer.SafeWriteGuid("hesApplicationId", this.HesApplicationId);
        writer.WriteBoolean("isSpa", this.IsSpa);
        writer.SafeWriteBoolean("requiresApplicationPermissionsType", this.RequiresApplicationPermissionsType);
        writer.SafeWriteEnum("role", this.Role);
    }

    /// <inheritdoc/>
    public sealed override async ValueTask ToXmlAsync(XmlWriter writer)
    {       
	    // The element name and namespace repeat the XmlType attribute on the type. If one is
	    // changed, the other must change with it, or the serialized form and the declared type
	    // will no longer agree.
	    await writer.WriteStartElementAsync(default, "TorrinixClientApplication", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    // Attributes must be written before any child element. XmlWriter cannot add attributes to
	    // an element once its content has started.
	    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    // Each start element written here must be closed exactly once, so the call that writes the
	    // child elements must not close this element itself.
	    await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc/>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
  		// The base elements come first, followed by this type's four elements in a fixed sequence.
  		// An XML schema with an ordered sequence would reject any other order.
  		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("hesApplicationId", default, default, this.HesApplicationId).ConfigureAwait(false);
        // isSpa is always written, and that keeps the output readable by the XML constructor,
        // where this element is required.
        await writer.WriteBooleanToElementAsync("isSpa", default, default, this.IsSpa).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("requiresApplicationPermissionsType", default, default, this.RequiresApplicationPermissionsType).ConfigureAwait(false);
        await writer.SafeWriteEnumToElementAsync("role", default, default, this.Role).ConfigureAwait(false);
    }
}
#pragma warning restore IDE0060 // Remove unused parameter


/// <summary>
/// Provides extension methods for serializing and deserializing a <see cref="TorrinixClientApplication"/> to and from
/// Xml.
/// </summary>
public static class TorrinixClientApplicationXmlSerializer
{   
    /// <summary>
    /// Create a new <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that will provide property value data.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <returns>A new <see cref="TorrinixClientApplication"/> object.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="xmlElement"/> is null.</exception>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication GetTorrinixClientApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    
       /// <summary>
    /// Get a <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/> that has a tagName equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that is enumerated to find one that has a tagName equal to <paramref name="propertyName"/>.</param>
    /// <param name="propertyName">The child element tagName that will resolve the <see cref="TorrinixClientApplication"/> value.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> value.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="xmlElement"/> is missing a required child element.</exception>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication GetTorrinixClientApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixClientApplicationFromElement);
    
    /// <summary>
    /// Try and Get a <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/> that has a tagName equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that is enumerated to find one that has a tagName equal to <paramref name="propertyName"/>.</param>
    /// <param name="propertyName">The child element tagName that will resolve the <see cref="TorrinixClientApplication"/> value.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> value.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="xmlElement"/> or a required child element is null.</exception>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication? TryGetTorrinixClientApplicationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixClientApplicationFromElement);

    /// <summary>
    /// Get an array of <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/> that has a tagName equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <remarks>
    /// Some elements are both an array and an optional element. WHEN an array is optional, the programmer must 
    /// provide an interpretation of the resultant array for element missing versus an empty element.
    /// </remarks>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that is enumerated to find one that has a tagName equal to <paramref name="propertyName"/>.</param>
    /// <param name="propertyName">The child element tagName that will the <see cref="TorrinixClientApplication"/> array or null if it is optional.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> array or null if it is optional.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="xmlElement"/> is missing a required child element.</exception>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplication> GetTorrinixClientApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixClientApplicationFromElement);

    /// <summary>
    /// Try and Get an array of <see cref="TorrinixClientApplication"/> from an <see cref="XmlElement"/> that has a tagName equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="xmlElement">The <see cref="XmlElement"/> that is enumerated to find one that has a tagName equal to <paramref name="propertyName"/>.</param>
    /// <param name="propertyName">The child element tagName that will the <see cref="TorrinixClientApplication"/> array.</param>
    /// <param name="defaultPrefix">The default namespace Prefix for the <see cref="XmlElement"/> without a Prefix</param> 
    /// <param name="nsmgr">The collection of Prefix,Namespace tuples used to resolve namespaces</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> array.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="xmlElement"/> or a required child element is missing.</exception>
    /// <exception cref="XmlException">An error parsing the <paramref name="xmlElement"/>.</exception>
    /// <exception cref="AuthorizationException">Access denied.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplication> TryGetTorrinixClientApplicationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetTorrinixClientApplicationFromElement);
}


/// <summary>
/// Provides extension methods for serializing and deserializing a <see cref="TorrinixClientApplication"/> to and from
/// Json.
/// </summary>
public static class TorrinixClientApplicationJsonSerializer
{
    /// <summary>
    /// Create a new <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> that will provide required and optional property value data.</param>
    /// <returns>A new <see cref="TorrinixClientApplication"/> object.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> is null.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication GetTorrinixClientApplication(this JsonElement element)
        => new(element);

    /// <summary>
    /// Get a <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/> that has a property
    /// name equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> that will get a child containing the value to create the <see cref="TorrinixClientApplication"/>.</param>
    /// <param name="propertyName">The property name for the child <see cref="JsonElement"/> that will resolve the <see cref="TorrinixClientApplication"/> value.</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> value.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> property value is missing a required child element.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication GetTorrinixClientApplication(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetTorrinixClientApplication);
    
    /// <summary>
    /// Try and Get a <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/> that has a property
    /// name equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> that will get a child containing the value to create the <see cref="TorrinixClientApplication"/>.</param>
    /// <param name="propertyName">The property name for the child <see cref="JsonElement"/>.</param>
    /// <returns>The <see cref="TorrinixClientApplication"/> value or null if the <see cref="JsonElement"/> is undefined.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> is null.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TorrinixClientApplication? TryGetTorrinixClientApplication(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetTorrinixClientApplication);

    /// <summary>
    /// Get an array of <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/>.
    /// </summary>
    /// <remarks>
    /// Some properties are both a required and an array. WHEN required, the programmer must 
    /// provide an interpretation of an empty array for required properties.
    /// </remarks>
    /// <param name="element">The <see cref="JsonElement"/> that holds the array of <see cref="TorrinixClientApplication"/>.</param>
    /// <returns>The <see cref="JsonElement"/> array of <see cref="TorrinixClientApplication"/>.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> is null.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplication> GetTorrinixClientApplicationArray(this JsonElement element)
        => element.GetObjectArray(GetTorrinixClientApplication);
    
    /// <summary>
    /// Get an array of <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/> that has a property
    /// name equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <remarks>
    /// Some properties are both a required and an array. WHEN required, the programmer must 
    /// provide an interpretation of an empty array for required properties.
    /// </remarks>
    /// <param name="element">The <see cref="JsonElement"/> that will get a child containing the array of <see cref="TorrinixClientApplication"/> 
    /// or null if undefined in json.</param>
    /// <param name="propertyName">The property name for the child <see cref="JsonElement"/> that will resolve the <see cref="TorrinixClientApplication"/> array value.</param>
    /// <returns>The child <see cref="JsonElement"/> array of <see cref="TorrinixClientApplication"/>.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> is missing a required child element that is an array.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplication> GetTorrinixClientApplicationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetTorrinixClientApplication);

    /// <summary>
    /// Get an array of <see cref="TorrinixClientApplication"/> from a <see cref="JsonElement"/> that has a property
    /// name equal to <paramref name="propertyName"/>.
    /// </summary>
    /// <param name="element">The <see cref="JsonElement"/> that will get a child containing the array of <see cref="TorrinixClientApplication"/> 
    /// or null if undefined in json.</param>
    /// <param name="propertyName">The property name for the child <see cref="JsonElement"/> that will resolve the <see cref="TorrinixClientApplication"/> array value or null.</param>
    /// <returns>The child <see cref="JsonElement"/> array of <see cref="TorrinixClientApplication"/>.</returns>
    /// <exception cref="ArgumentNullException">The <paramref name="element"/> is null.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="element"/> property value is
    /// missing a required element.</exception>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TorrinixClientApplication>? TryGetTorrinixClientApplicationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetTorrinixClientApplication);


    /// <summary>
    /// This returns a controller built directly from the element, not a TorrinixClientApplication. It
    /// is internal, so only this assembly can construct one this way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static TorrinixClientApplicationController GetTorrinixClientApplicationController(this JsonElement element)
        => new(element);
}
