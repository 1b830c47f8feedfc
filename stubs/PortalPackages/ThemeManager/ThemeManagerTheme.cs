// Stands in for MudBlazor.ThemeManager's ThemeManagerTheme (package not served here). The portal's MainLayout and
// LoginLayout only use it as a holder of a MudTheme and a font family name; no theme-manager component is rendered.
namespace MudBlazor.ThemeManager;

public class ThemeManagerTheme
{
    public MudTheme Theme { get; set; } = new();

    public string? FontFamily { get; set; }
}
