using System.Reflection;
using System.Resources;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Torrinix.AdminPortal.Extensions;

/// <summary>
/// The resource localizers of AddLocalization, looking texts up whatever the case of the key: the
/// components name one key in several cases ("PV" and the tab "pv", "lastUpdate" and "lastupdate",
/// enum names such as "Error" beside "error"), and a resource file holds each name once.
/// </summary>
public class CaseInsensitiveStringLocalizerFactory(IOptions<LocalizationOptions> options, ILoggerFactory loggerFactory)
    : ResourceManagerStringLocalizerFactory(options, loggerFactory)
{
    private readonly ResourceNamesCache resourceNamesCache = new();
    private readonly ILogger logger = loggerFactory.CreateLogger<ResourceManagerStringLocalizer>();

    protected override ResourceManagerStringLocalizer CreateResourceManagerStringLocalizer(Assembly assembly, string baseName) =>
        new(new ResourceManager(baseName, assembly) { IgnoreCase = true }, assembly, baseName, resourceNamesCache, logger);
}
