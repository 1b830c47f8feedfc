namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// Attribute to mark a message class with its OCPP 2.0.1 data transfer type for mapping purposes.
/// </summary>
[global::System.AttributeUsageAttribute(global::System.AttributeTargets.Class | global::System.AttributeTargets.Interface, AllowMultiple = false)]
public sealed class DataTransferTypeAttribute : global::System.Attribute
{
    /// <summary>
    /// Message type identifier.
    /// </summary>
    public string Type { get; }
    /// <summary>
    /// The value is stored unchecked, so null or empty type strings are accepted as given.
    /// </summary>
    public DataTransferTypeAttribute(string type)
    {
        Type = type;
    }
}
