/*
 * Supplies both user menus with logout navigation and two version labels read from the running
 * assembly's metadata.
 */
using Microsoft.AspNetCore.Components;
using System.Reflection;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Torrinix.AdminPortal.Models;

namespace Torrinix.AdminPortal.Shared.Components.Menu;


public abstract class UserMenuBase : SelmelixComponent
{
    private const string BUILD_VERSION_PREFIX = "Admin portal V";
    private const string TORRINIX_VERSION_PREFIX = "Torrinix SDK V";

    protected void Logout()
    {
        // Signs out through the WebAssembly authentication logout route, then returns to /login.
        NavManager.NavigateToLogout("/authentication/logout", "/login");
    }

    protected string GetBuildVersion()
    {
        Version? assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
        return $"{BUILD_VERSION_PREFIX} {assemblyVersion}";
    }

    protected string GetTorrinixVersion()
    {
        TorrinixSdkAttribute? torrinixSdkAttribute = Assembly.GetExecutingAssembly().GetCustomAttribute<TorrinixSdkAttribute>();
        // If the assembly has no TorrinixSdkAttribute, the label ends after the prefix and a
        // space.
        return $"{TORRINIX_VERSION_PREFIX} {torrinixSdkAttribute?.TorrinixSdk}";
    }
}
