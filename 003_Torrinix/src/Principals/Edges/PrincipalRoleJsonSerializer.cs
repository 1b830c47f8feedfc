/*
 * Reads the abstract PrincipalRole from JSON by dispatching on the string in its "r" property to
 * one of five concrete role readers. The property, optional and array overloads wrap that
 * dispatcher in the generic object helpers. Every list element or nested value therefore goes
 * through the same discriminator check.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;
using static Torrinix.Principals.Edges.AdministratorJsonSerializer;
using static Torrinix.Principals.Edges.ContributorJsonSerializer;
using static Torrinix.Principals.Edges.DeviceJsonSerializer;
using static Torrinix.Principals.Edges.ReaderJsonSerializer;
using static Torrinix.Principals.Edges.ValidUserJsonSerializer;

namespace Torrinix.Principals.Edges;

public static class PrincipalRoleJsonSerializer
{
    public static PrincipalRole GetPrincipalRole(this JsonElement element)
    {
        // For example, {"r":"Principals/Reader", ...} goes to GetReader(), while any other value,
        // including a misspelling, throws JsonException naming the value. A new role needs a case
        // here and in PrincipalRoleXmlSerializer.
        PrincipalRole value = element.GetString("r") switch {
            "Principals/Administrator" => element.GetAdministrator(),
            "Principals/Contributor" => element.GetContributor(),
            "Principals/Device" => element.GetDevice(),
            "Principals/Reader" => element.GetReader(),
            "Principals/ValidUser" => element.GetValidUser(),
            _ => throw new JsonException("Invalid virtual discriminator: '" + element.GetString("r") + "'.")
        };

        return value;
    }

    /// <summary>
    /// Reads the object under propertyName with the dispatcher above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PrincipalRole GetPrincipalRole(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetPrincipalRole);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PrincipalRole? TryGetPrincipalRole(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetPrincipalRole);

    /// <summary>
    /// This overload, which takes no property name, reads the element itself as the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PrincipalRole> GetPrincipalRoleArray(this JsonElement element)
        => element.GetObjectArray(GetPrincipalRole);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PrincipalRole> GetPrincipalRoleArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetPrincipalRole);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PrincipalRole>? TryGetPrincipalRoleArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetPrincipalRole);
}
