using Torrinix.Actors.Applications.TorrinixApplications;
using Torrinix.Graph;
using Torrinix.Principals.Users;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// What the cloud holds before a portal user comes and that neither the service stand-in nor the harness stores: the
/// Torrinix application vertex the users connect to (the `_aid` of their Connected), the signed-in administrator's
/// user vertex, and the application role edge between them (written as ApplicationController's role AddAsync writes it
/// at its end; its first half goes to the directory, which is not stood in for). Stored once per harness, through the
/// administrator's graph client.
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
            var client = harness.Admin;
            var applicationId = ApplicationId(harness);
            var adminId = AdminId(harness);
            await client.VertexContainer.CreateIfNotExistsAsync(new TorrinixApplication(applicationId, "Torrinix", adminId));
            await client.VertexContainer.CreateIfNotExistsAsync(new TorrinixUser(adminId, harness.TenantId, ServiceHarness.AdminUserName, displayName: "Portal Administrator"));
            var role = new Actors.Applications.Edges.Administrator(Guid.NewGuid().ToString(), Guid.NewGuid(), GraphTypeExtensions.DiscriminatorForType<TorrinixUser>(), adminId, applicationId);
            await client.Edges.AddAsync(role, new Principals.Edges.Administrator(role.Id, GraphTypeExtensions.DiscriminatorForType<TorrinixApplication>(), adminId, applicationId));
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
