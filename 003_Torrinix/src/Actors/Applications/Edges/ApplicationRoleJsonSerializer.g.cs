using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.Edges;

public static class ApplicationRoleJsonSerializer
{
  public static ApplicationRole GetApplicationRole(this JsonElement element)
  {
    string r = element.GetString("r");
    switch (r)
    {
      case "Actors/Applications/Administrator":
        return element.GetAdministrator();
      case "Actors/Applications/Contributor":
        return element.GetContributor();
      case "Actors/Applications/Reader":
        return element.GetReader();
      case "Actors/Applications/ValidUser":
        return element.GetValidUser();
      default:
        throw new JsonException("Invalid virtual discriminator: '" + r + "'.");
    }
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ApplicationRole GetApplicationRole(this JsonElement element, string propertyName) =>
      element.GetObject(propertyName, GetApplicationRole);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ApplicationRole? TryGetApplicationRole(this JsonElement element, string propertyName) =>
      element.TryGetObject(propertyName, GetApplicationRole);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ApplicationRole> GetApplicationRoleArray(this JsonElement element) =>
      element.GetObjectArray(GetApplicationRole);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ApplicationRole> GetApplicationRoleArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray(propertyName, GetApplicationRole);

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ApplicationRole>? TryGetApplicationRoleArray(this JsonElement element, string propertyName) =>
      element.TryGetObjectArray(propertyName, GetApplicationRole);
}
