using System.Text.Json;
using Torrinix.Actors.Authorization;
using Torrinix.Text.Json;



namespace Torrinix.Actors.Applications.ClientApplications;

/// <summary>
/// Represents a <see cref="ITorrinixClientApplication"/> that is associated with a physical device to process requests and provide responses to the physical device.
/// </summary>
public sealed partial record TorrinixClientApplicationController
{
    /// <summary>
    /// Reads the settings written by ToJson below. isSpa is read with GetBoolean and not a TryGet
    /// call, so it is the one field here that is not treated as optional. The other three stay null
    /// when they are absent.
    /// </summary>
    internal TorrinixClientApplicationController(JsonElement json) : base(json)
    {
        HesApplicationId = json.TryGetGuid("hesApplicationId");
        IsSpa = json.GetBoolean("isSpa");
        RequiresApplicationPermissionsType = json.TryGetBoolean("requiresApplicationPermissionsType");
        Role = RoleQualifierJsonSerializer.TryGetRoleQualifier(json, "role");
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The SafeWrite calls take nullable values, so an unset HesApplicationId,
        // RequiresApplicationPermissionsType or Role is handled by the helper. isSpa is always
        // written. Keep these property names in step with the JSON constructor.
        writer.SafeWriteGuid("hesApplicationId", HesApplicationId);
        writer.WriteBoolean("isSpa", IsSpa);
        writer.SafeWriteBoolean("requiresApplicationPermissionsType", RequiresApplicationPermissionsType);
        writer.SafeWriteEnum("role", Role);
    }
}
