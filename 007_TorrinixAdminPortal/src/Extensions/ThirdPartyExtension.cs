using MudBlazor;

namespace Torrinix.AdminPortal.Extensions;

/// <summary>
///     This class contains extension methods for third-party libraries.
/// </summary>
public static class ThirdPartyExtension
{
    /// <summary>
    ///     This method converts a ButtonType enum value to its descriptive string representation.
    /// </summary>
    /// <param name="mudEnum">The ButtonType enum value.</param>
    /// <returns>The descriptive string representation of the ButtonType enum value.</returns>
    public static string ToDescriptionStringEnhanced(this ButtonType mudEnum) => mudEnum switch
    {
        ButtonType.Button => "button",
        ButtonType.Submit => "submit",
        ButtonType.Reset => "reset",
        _ => mudEnum.ToString()
    };
}
