using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Declares a 2030.5 Button Response
/// </summary>
[XmlTypeAttribute(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = "Button")]
public sealed record Button
    : IButton, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    #region Constructors

    /// <summary>
    /// Constructs a new instance of <see cref="Button" />.
    /// </summary>
    /// <param name="id">The <see cref="IButton.Id" /> property declared as non-optional 'non-null' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="menuPage">The <see cref="IButton.MenuPage" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="powerBoost">The <see cref="IButton.PowerBoost" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="startStop">The <see cref="IButton.StartStop" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    public Button(string id, int? menuPage = default, bool? powerBoost = default, bool? startStop = default)
    {
        // Id is the only parameter without a default. The other three stay null unless given, and
        // the writers skip null values.
        Id = id;
        MenuPage = menuPage;
        PowerBoost = powerBoost;
        StartStop = startStop;
    }

    #endregion

    #region Json Serialization

    /// <summary>
    /// Constructs an instance of <see cref="Button" /> that is populated with the properties from
    /// the given <see cref="System.Text.Json.JsonElement" /> struct.
    /// </summary>
    internal Button(System.Text.Json.JsonElement json)
    {
        // Id uses the non-Try reader because it is the one required member. The optional members
        // below use Try readers, which yield null when the property is absent.
        Id = json.GetString("id");
        // menuPage is read as a nullable int, so a missing value stays null instead of becoming
        // zero.
        MenuPage = json.TryGetInt32("menuPage");
        PowerBoost = json.TryGetBoolean("powerBoost");
        StartStop = json.TryGetBoolean("startStop");
    }

    /// <summary>
    /// Serializes this instance of <see cref="Button" /> to the given <see cref="System.Text.Json.Utf8JsonWriter" />.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Id is written unconditionally with WriteString, while the optional members go through
        // the Safe writers that take nullable values.
        writer.WriteString("id", Id);
        // The property names written here match the names read in the JSON constructor and the
        // JsonPropertyName attributes. Keep all three in step so a written object reads back the
        // same.
        writer.SafeWriteInt32("menuPage", MenuPage);
        writer.SafeWriteBoolean("powerBoost", PowerBoost);
        writer.SafeWriteBoolean("startStop", StartStop);
    }

    #endregion

    #region Xml Serialization

    /// <summary>
    /// Constructs an instance of <see cref="Button" /> that is populated with the properties from
    /// the given <see cref="XmlElement" />.
    /// </summary>
    internal Button(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // The XML reads use the caller's prefix and manager for every member. Only Id uses the
        // required reader.
        Id = xmlElement.GetStringFromElement("id", defaultPrefix, nsmgr);
        MenuPage = xmlElement.TryGetInt32FromElement("menuPage", defaultPrefix, nsmgr);
        PowerBoost = xmlElement.TryGetBooleanFromElement("powerBoost", defaultPrefix, nsmgr);
        StartStop = xmlElement.TryGetBooleanFromElement("startStop", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes this instance of <see cref="Button" /> into the given xmlWriter.
    /// </summary>
    public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element is opened in the 2030.5 namespace with a null prefix, so the writer picks
        // the prefix.
        await writer.WriteStartElementAsync(null, @"Button", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element. XmlWriter rejects attributes once
        // element content has started, so this call has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // This closes the Button element opened above. Every start needs this matching end for the
        // writer to stay balanced.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serializes the attributes into an xmlWriter
    /// </summary>
    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        // Button has no XML attributes. This still returns a completed task so ToXmlAsync can call
        // it the same way for every record.
        return System.Threading.Tasks.ValueTask.CompletedTask;
    }

    /// <summary>
    /// Serializes the sub-elements into an xmlWriter
    /// </summary>
    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // Child element names match the names read in the XML constructor. The Safe writers take
        // the nullable values for the optional members.
        await writer.WriteStringToElementAsync("id", null, null, Id).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("menuPage", null, null, MenuPage).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("powerBoost", null, null, PowerBoost).ConfigureAwait(false);
        await writer.SafeWriteBooleanToElementAsync("startStop", null, null, StartStop).ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the id of this instance of <see cref="Button" />
    /// </summary>
    [XmlElementAttribute(@"id")]
    [System.Text.Json.Serialization.JsonPropertyName("id")]
    public string Id { get; init; }

    /// <summary>
    /// Gets the Menu page of this instance of <see cref="Button" />
    /// </summary>
    [XmlElementAttribute(@"menuPage")]
    [System.Text.Json.Serialization.JsonPropertyName("menuPage")]
    public int? MenuPage { get; init; }

    /// <summary>
    /// Gets the PowerBoost of this instance of <see cref="Button" />
    /// </summary>
    [XmlElementAttribute(@"powerBoost")]
    [System.Text.Json.Serialization.JsonPropertyName("powerBoost")]
    public bool? PowerBoost { get; init; }

    /// <summary>
    /// Gets the StartStop of this instance of <see cref="Button" />
    /// </summary>
    [XmlElementAttribute(@"startStop")]
    [System.Text.Json.Serialization.JsonPropertyName("startStop")]
    public bool? StartStop { get; init; }

    #endregion
}

/// <summary>
/// Provides JSON serialization capability to the record <see cref="Button" />
/// </summary>
public static class ButtonJsonSerializer
{
    /// <summary>
    /// This is the base JSON reader. The overloads below pass it as the delegate that builds each
    /// Button.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button GetButton(this System.Text.Json.JsonElement element) =>
        new Button(element);

    /// <summary>
    /// This reads the named property as an object and builds a Button from it through GetButton.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button GetButton(this System.Text.Json.JsonElement element, string propertyName) =>
        element.GetObject<Button>(propertyName, GetButton);

    /// <summary>
    /// This is the Try form of the named-property reader, for when the property is not required.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button TryGetButton(this System.Text.Json.JsonElement element, string propertyName) =>
        element.TryGetObject<Button>(propertyName, GetButton);

    /// <summary>
    /// This builds one Button per array item on the element itself, using GetButton for each.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Button> GetButtonArray(this System.Text.Json.JsonElement element) =>
        element.GetObjectArray<Button>(GetButton);

    /// <summary>
    /// This reads the array found under the named property.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Button> GetButtonArray(this System.Text.Json.JsonElement element, string propertyName) =>
        element.GetObjectArray<Button>(propertyName, GetButton);

    /// <summary>
    /// This is the Try form of the named array reader.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Button> TryGetButtonArray(this System.Text.Json.JsonElement element, string propertyName) =>
        element.TryGetObjectArray<Button>(propertyName, GetButton);
}

/// <summary>
/// Provides XML serialization capability to the record <see cref="Button" />
/// </summary>
public static class ButtonXmlSerializer 
{
    /// <summary>
    /// A null prefix becomes "ns", and a null nsmgr is replaced by one that maps "ns" to the 2030.5
    /// namespace. Both defaults must name the same prefix or lookups would miss.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button GetButtonFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = default, System.Xml.XmlNamespaceManager nsmgr = default) =>
        new Button(xmlElement, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// This applies the same prefix and manager defaults, then reads the named child through
    /// GetButtonFromElement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button GetButtonFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager nsmgr = default) =>
        xmlElement.GetObjectFromElement<Button>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetButtonFromElement);

    /// <summary>
    /// This is the Try form of the named-child reader, with the same defaults.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Button TryGetButtonFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager nsmgr = default) =>
        xmlElement.TryGetObjectFromElement<Button>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetButtonFromElement);

    /// <summary>
    /// This reads a list of Buttons from repeated children. Each one is built by
    /// GetButtonFromElement with the defaulted prefix and manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Button> GetButtonArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager nsmgr = default) =>
        xmlElement.GetObjectArrayFromElement<Button>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetButtonFromElement);

    /// <summary>
    /// This is the Try form of the list reader, with identical defaults.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Button> TryGetButtonArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager nsmgr = default) =>
        xmlElement.TryGetObjectArrayFromElement<Button>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetButtonFromElement);
}
