/*
 * Runs the support-company operations of the administrator's client against the harness store. The
 * tests create, read, edit, reset, rename and delete companies, assign roles, and move the station
 * between companies. AddCompanyAsync gives each company a fresh Guid name so that tests can share
 * one store, and ActorSeed supplies the administrator whose id Me returns. The harness station is
 * a single shared device. When a device is taken from a company, it goes to the default support
 * company, which is created on first request. Assertions look up ids rather than counting
 * companies, because other tests in the collection add their own.
 */
using Torrinix.Actors.Authorization;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Companies.Support.Requests;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.Graph;
using Torrinix.Graph.Requests;
using Torrinix.GraphService;
using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>
/// The portal's support-company pages (006 SupportService) through the request builders and the support
/// company and application controllers, as the signed-in administrator, reading and writing the document store.
/// </summary>
[Collection(ServiceTestCollection.Name)]
public class SupportCompanyTests(ServiceHarness harness) : IAsyncLifetime
{
    private TorrinixGraphClient Client => harness.Admin;

    /// <summary>
    /// The seeded administrator's id; the creator of a company becomes its only Administrator,
    /// which the role tests compare against.
    /// </summary>
    private Guid Me => ActorSeed.AdminId(harness);

    public Task InitializeAsync() => ActorSeed.EnsureAsync(harness);

    /// <summary>
    /// Nothing is undone: companies created here stay in the store, kept apart by their unique
    /// names.
    /// </summary>
    public Task DisposeAsync() => Task.CompletedTask;

    /// <summary>A company as SupportService.AddSupportAsync builds it.</summary>
    private Task<SupportCompany> AddCompanyAsync(string? name = null)
    {
        // A Guid-based default name keeps the uniqueness check from refusing companies made by
        // other tests or earlier runs.
        name ??= $"Support {Guid.NewGuid():N}";
        var configuration = new SupportCompanyConfiguration(Guid.NewGuid(), true, "+421 900 000 000", "Service desk", "desk@support.test", name: name, website: "https://support.test");
        return Client.TorrinixApplication.SupportCompanies.Request().AddAsync(new SupportCompanyDefinition(name, configuration, DateTimeOffset.UtcNow.ToUnixTimeSeconds(), description: "A test company"));
    }

    [Fact]
    public async Task A_support_company_is_created_read_and_edited()
    {
        var company = await AddCompanyAsync();
        var read = await Client.SupportCompanies[company.Id].Request().GetAsync();
        Assert.NotNull(read);
        Assert.Equal(company.Name, read.Name);
        Assert.Equal("desk@support.test", Assert.IsType<SupportCompanyConfiguration>(read.Configuration).Email);

        var configuration = new SupportCompanyConfiguration(company.Id, true, "+421 911 111 111", "Field service", "field@support.test", name: company.Name + " renamed");
        // The update takes a copy of the read company made with with, so fields not set here keep
        // their stored values.
        Assert.True(await Client.SupportCompanies[company.Id].Request().UpdateAsync(read with { Name = company.Name + " renamed", Description = "Edited", Configuration = configuration }));

        var edited = await Client.SupportCompanies[company.Id].Request().GetAsync();
        Assert.Equal(company.Name + " renamed", edited!.Name);
        Assert.Equal("Edited", edited.Description);
        Assert.Equal("field@support.test", Assert.IsType<SupportCompanyConfiguration>(edited.Configuration).Email);
    }

    // ResetAsync (which the application's controller sends to a company it has just stored) goes on to the actor service's grain.
    [Fact]
    public async Task A_new_support_company_is_reset_by_the_actor_service()
    {
        var company = await AddCompanyAsync();

        Assert.True(await Client.SupportCompanies[company.Id].Request().ResetAsync(new ResetSupportCompanyRequest("Activates the company's grain.")));
    }

    [Fact]
    public async Task A_support_company_name_that_is_taken_is_refused_on_create_and_on_edit()
    {
        var first = await AddCompanyAsync();
        var second = await AddCompanyAsync();

        // Reusing the first company's name fails on create with an ArgumentException mentioning
        // "already exists", and renaming the second company to it fails the same way.
        var onCreate = await Assert.ThrowsAsync<ArgumentException>(() => AddCompanyAsync(first.Name));
        Assert.Contains("already exists", onCreate.Message);
        await Assert.ThrowsAsync<ArgumentException>(() => Client.SupportCompanies[second.Id].Request().UpdateAsync(second with { Name = first.Name }));
        // The failed rename must leave the stored name unchanged.
        Assert.Equal(second.Name, (await Client.SupportCompanies[second.Id].Request().GetAsync())!.Name);
    }

    [Fact]
    public async Task A_support_company_I_create_is_among_my_companies_with_me_as_its_administrator()
    {
        var mine = await AddCompanyAsync();

        var companies = await Client.Principals.Users.Me.Actors.Request().OfType<SupportCompany>().GetAsync();
        Assert.Contains(companies, c => c.Id == mine.Id);
        // GetByRoleAsync returns a dictionary keyed by role; the creator must be the one and only
        // administrator.
        Assert.Equal([Me], (await Client.SupportCompanies[mine.Id].Principals.Request().GetByRoleAsync())[RoleQualifier.Administrator].Select(p => p.Id));
    }

    [Fact]
    public async Task Support_company_users_are_added_given_other_roles_and_removed_but_not_the_last_administrator()
    {
        var company = await AddCompanyAsync();
        var user = await ActorSeed.AddUserAsync(harness, "supportmember");
        var principals = Client.SupportCompanies[company.Id].Principals;
        // The user starts as Reader; adding Contributor and then removing Reader must leave them
        // only in Contributor.
        Assert.True(await principals.Request().AddUserToRoleAsync(RoleQualifier.Reader, user.Id));
        Assert.Equal([user.Id], (await principals.Request().GetByRoleAsync())[RoleQualifier.Reader].Select(p => p.Id));

        Assert.True(await principals.Request().AddUserToRoleAsync(RoleQualifier.Contributor, user.Id));
        Assert.True(await principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Reader, user.Id));
        var byRole = await principals.Request().GetByRoleAsync();
        Assert.Equal([user.Id], byRole[RoleQualifier.Contributor].Select(p => p.Id));
        // A role with no one left in it has no key at all, rather than an empty list.
        Assert.False(byRole.ContainsKey(RoleQualifier.Reader));

        Assert.True(await principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Contributor, user.Id));
        // Removing the last administrator is refused with InvalidOperationException, so the
        // company keeps one; after the user leaves, only the Administrator key remains.
        await Assert.ThrowsAsync<InvalidOperationException>(() => principals.Request().RemovePrincipalFromRoleAsync(RoleQualifier.Administrator, Me));
        Assert.Equal([RoleQualifier.Administrator], (await principals.Request().GetByRoleAsync()).Keys);
    }

    [Fact]
    public async Task A_device_added_to_a_company_is_listed_and_on_removal_goes_back_to_the_default_company()
    {
        var company = await AddCompanyAsync();
        var devices = Client.SupportCompanies[company.Id].Devices;

        // Adding the station lists it under the company and makes the company the station's one
        // support company, read back from the device's side.
        Assert.True(await devices.Request().AddAsync(harness.StationId));
        Assert.Equal([harness.StationId], (await devices.Request().GetAsync()).Select(d => d.Id));
        Assert.Equal([company.Id], (await Client.Devices[harness.StationId].SupportCompany.Request().GetAsync()).Select(c => c.Id));

        // A company the device is not with cannot remove it, and the device stays with its company alone.
        var other = await AddCompanyAsync();
        // RemoveAsync returns false, rather than throwing, when the device is not with this
        // company.
        Assert.False(await Client.SupportCompanies[other.Id].Devices.Request().RemoveAsync(harness.StationId));
        Assert.Equal([company.Id], (await Client.Devices[harness.StationId].SupportCompany.Request().GetAsync()).Select(c => c.Id));

        Assert.True(await devices.Request().RemoveAsync(harness.StationId));
        Assert.Empty(await devices.Request().GetAsync());
        // After removal the device is not left without a company: GetDefaultSupportCompanyAsync
        // gives the default, and the device now points to it.
        var defaultCompany = await Client.SupportCompanies.Request().GetDefaultSupportCompanyAsync();
        Assert.Equal([defaultCompany.Id], (await Client.Devices[harness.StationId].SupportCompany.Request().GetAsync()).Select(c => c.Id));

        // A device with the default company can only be given to another company, not taken from the default one.
        await Assert.ThrowsAsync<InvalidOperationException>(() => Client.SupportCompanies[defaultCompany.Id].Devices.Request().RemoveAsync(harness.StationId));
    }

    [Fact]
    public async Task The_default_support_company_is_added_once_then_found_and_cannot_be_deleted()
    {
        var first = await Client.SupportCompanies.Request().GetDefaultSupportCompanyAsync();
        // The second call must return the company the first one made or found, not a second
        // default.
        var again = await Client.SupportCompanies.Request().GetDefaultSupportCompanyAsync();

        Assert.Equal(SupportCompanyController.DefaultSupportCompanyName, first.Name);
        Assert.True(first.IsDefault);
        Assert.Equal(first.Id, again.Id);

        // Deleting the default is refused with ArgumentException, and the company stays readable.
        await Assert.ThrowsAsync<ArgumentException>(() => Client.SupportCompanies[first.Id].Request().RemoveAsync());
        Assert.NotNull(await Client.SupportCompanies[first.Id].Request().GetAsync());
    }

    // RemoveAsync hands RemoveSupportCompany to the next handler, the actor service's grain (stubs/GraphService ActorGrains).
    [Fact]
    public async Task Deleting_a_support_company_removes_it()
    {
        var company = await AddCompanyAsync();
        // The company is given the station, so its deletion has a device to hand on to the default
        // company.
        Assert.True(await Client.SupportCompanies[company.Id].Devices.Request().AddAsync(harness.StationId));
        // With no default company yet (as in a new store), the grain makes it, with the actor service's rights, for the company's devices.
        if (await Client.SupportCompanies.Request().SingleOrDefault(c => c.IsDefault == true).GetAsync() is { } former)
            await harness.Service.Services.GetRequiredService<DocumentStore>().WriteAsync(System.Net.Http.HttpMethod.Delete, GraphContainer.Vertices, former.Type, former.Id, null, default);

        Assert.True(await Client.SupportCompanies[company.Id].Request().RemoveAsync());
        Assert.Null(await Client.SupportCompanies[company.Id].Request().GetAsync());
        var defaultCompany = await Client.SupportCompanies.Request().GetDefaultSupportCompanyAsync();
        // The station must now be with the newly made default, and the deleted company must be
        // gone from the administrator's own list.
        Assert.Equal([defaultCompany.Id], (await Client.Devices[harness.StationId].SupportCompany.Request().GetAsync()).Select(c => c.Id));
        Assert.DoesNotContain(await Client.Principals.Users.Me.Actors.Request().OfType<SupportCompany>().GetAsync(), c => c.Id == company.Id);
    }
}
