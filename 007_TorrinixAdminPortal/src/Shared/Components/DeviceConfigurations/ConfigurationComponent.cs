/*
 * Base for configuration editing components. It decides when editing is blocked and flags
 * properties whose current value differs from the original copy held by the injected store. It
 * also supplies autocomplete search over string lists. GetCssClass reads the named property by
 * reflection, both from the current config and from the original, which the store looks up by the
 * config's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Services.Store;

namespace Torrinix.AdminPortal.Shared.Components.DeviceConfigurations;

public class ConfigurationComponent : SelmelixComponent
{
    private const int NB_VALUE_AUTOCOMPLETE = 10;
    protected bool isOpen = true;

    [Parameter]
    public string Status { get; set; } = string.Empty;

    /// <summary>
    /// Editing is blocked while the device status, compared by enum name, is InCommunication, or
    /// when the user is not a contributor or admin.
    /// </summary>
    public bool ConfigNotAllowed => Status == DeviceStatus.InCommunication.ToString() || !UserIsContributorOrAdmin;

    [Parameter]
    public bool UserIsContributorOrAdmin { get; set; }

    [Inject]
    public IDeviceConfigurationStore DeviceConfigurationStore { get; set; }

    public string GetCssClass(string propertyName, IConfig currentConfig)
    {
        var type = currentConfig.GetType();
        var currentValue = type.GetProperty(propertyName)?.GetValue(currentConfig, null);
        var originalConfig = DeviceConfigurationStore.GetOriginalConfiguration(type);
        if (originalConfig is not null)
        {
            var originalValue = type.GetProperty(propertyName).GetValue(originalConfig, null);
            // A null current value never counts as unsaved; for example, current 5 against
            // original 3 returns "not-saved", while equal values or no stored original return
            // empty.
            if (currentValue is not null && !currentValue.Equals(originalValue))
            {
                return "not-saved";
            }
        }
        return string.Empty;
    }

    public async Task<IEnumerable<string>> SearchAsync(string value, IEnumerable<string> src)
    {
        return await Task.Run(() =>
        {
            // if text is null or empty, return the first values of src
            if (string.IsNullOrEmpty(value))
            {
                return src.Take(NB_VALUE_AUTOCOMPLETE);
            }

            List<string> result = new();
            // Keeps at most 10 matches in source order, so an empty result means nothing matched.
            result.AddRange(src
                .Where(m => m.ContainsComplex(value))
                .Take(NB_VALUE_AUTOCOMPLETE));
            return result;
        });
    }

    public Func<string, CancellationToken, Task<IEnumerable<string>>> SearchFunc(IEnumerable<string> src)
    {
        // Adapts SearchAsync to a text-plus-token delegate; the cancellation token is ignored.
        return (v, t) => SearchAsync(v, src);
    }

}
