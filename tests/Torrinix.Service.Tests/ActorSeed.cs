using Torrinix.Device;
using Torrinix.Principals.Users;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// What the cloud holds before a portal user comes: the Torrinix application, stored as `stubs/Device --register` stores
/// it (StationRegistration.SeedApplicationAsync), once per harness; the service stores its users at their first connection.
/// </summary>
internal static class ActorSeed
{
    private static readonly SemaphoreSlim Lock = new(1, 1);
    private static ServiceHarness? seeded;

    public static Guid ApplicationId(ServiceHarness harness) => harness.AdminContext.ConnectedResponse.ActorId;

    public static Guid AdminId(ServiceHarness harness) => harness.Admin.Principals.Users.MyId;

    public static async Task EnsureAsync(ServiceHarness harness)
    {
        await Lock.WaitAsync();
        try
        {
            if (ReferenceEquals(seeded, harness))
                return;
            await StationRegistration.SeedApplicationAsync(harness.Admin, harness.AdminContext.ConnectedResponse);
            seeded = harness;
        }
        finally
        {
            Lock.Release();
        }
    }

    /// <summary>Another user of the tenant, stored as the directory sync would store one.</summary>
    public static async Task<TorrinixUser> AddUserAsync(ServiceHarness harness, string name)
    {
        var user = new TorrinixUser(Guid.NewGuid(), harness.TenantId, $"{name}@selmelix.test", displayName: name);
        Assert.True(await harness.Admin.Principals.Users.Request().AddAsync(user));
        return user;
    }
}
