/*
 * Gives the App component a static, assembly-internal slot for a service provider.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;

namespace Torrinix.AdminPortal
{
    public partial class App
    {
        /// <summary>
        /// Stays null until some code assigns it, and every App instance shares it.
        /// </summary>
        internal static IServiceProvider ServiceProvider { get; set; }
    }
}
