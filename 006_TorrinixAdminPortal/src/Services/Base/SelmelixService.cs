using System;
using System.Collections.Generic;
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Services.Authentication;
using Torrinix.AdminPortal.Services.Catalog;
using Torrinix.AdminPortal.Services.Event;
using Torrinix.Graph;
using Torrinix.Graph.Vertices;
using AutoMapper;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Torrinix.AdminPortal.Services.Extensions;
using IServiceProvider = System.IServiceProvider;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Torrinix.Principals;
using Torrinix.Principals.Users;
using Torrinix.Actors.Authorization;
using System.Linq;
using System.Collections.Immutable;

namespace Torrinix.AdminPortal.Services.Base;

/// <summary>
/// Base class for Selmelix service.
/// </summary>
public abstract class SelmelixService
{
    /// <summary>
    /// Gets or sets the application storage service.
    /// </summary>
    protected AppData AppStorage { get; set; }

    protected IAuthenticationService AuthenticationService { get; set; }

    /// <summary>
    /// Gets or sets the global event bus service.
    /// </summary>
    protected IEventbusService EventbusService { get; set; }

    protected IEventsCatalogService EventsCatalogService { get; set; }

    /// <summary>
    /// Gets or sets the mapper object.
    /// </summary>
    protected IMapper Mapper { get; set; }

    /// <summary>
    /// Gets or sets the navigation manager.
    /// </summary>
    protected NavigationManager NavigationManager { get; set; }

    /// <summary>
    /// Initializes an instance of <see cref="SelmelixService"/>.
    /// </summary>
    /// <param name="serviceProvider"></param>
    protected SelmelixService(IServiceProvider serviceProvider)
    {
        this.Mapper = serviceProvider.GetRequiredService<IMapper>();
        this.NavigationManager = serviceProvider.GetRequiredService<NavigationManager>();
        this.AppStorage = serviceProvider.GetRequiredService<AppData>();
        EventbusService = serviceProvider.GetRequiredService<IEventbusService>();
        AuthenticationService = serviceProvider.GetRequiredService<IAuthenticationService>();
        EventsCatalogService = serviceProvider.GetRequiredService<IEventsCatalogService>();
    }

    /// <summary>
    /// Gets authenticate user and its security graph.
    /// </summary>
    /// <returns>A <see cref="TorrinixGraphClient"/>.</returns>
    protected async Task<TorrinixGraphClient> AuthenticateAsync()
    {
        await this.AuthenticationService.VerifyAuthenticationAsync();

        return this.AppStorage.GraphClient;
    }

    /// <summary>
    /// Merges principals that appear under several roles into one user per Id, combining their
    /// roles with bitwise OR.
    /// </summary>
    protected IEnumerable<User> GetUserDetail(Dictionary<RoleQualifier, ImmutableHashSet<TorrinixPrincipal>> principalsByRole)
    {
        var users = new Dictionary<Guid, User>();
        foreach (var group in principalsByRole)
        {
            // Only TorrinixUser principals become users; other principal types are skipped.
            foreach (var torrinixUser in group.Value.Where(u => u is TorrinixUser))
            {
                if (users.TryGetValue(torrinixUser.Id, out var user))
                {
                    // A user met again under another role gains that role's flag in addition to
                    // the ones it already has.
                    user.Role |= group.Key.ToUserRole();
                    continue;
                }
                user = this.Mapper.Map<User>(torrinixUser);
                // The role is set after mapping, which replaces any role the mapper set.
                user.Role = group.Key.ToUserRole();
                users.Add(torrinixUser.Id, user);
            }
        }
        // The order follows the first appearance of each user, as long as no entry is removed from
        // the dictionary.
        return users.Values;
    }
}
