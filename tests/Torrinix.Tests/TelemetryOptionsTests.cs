/*
 * Checks that configuring fresh telemetry options gives the application name the last folder name
 * of the app base directory.
 */
using Torrinix.Configuration;
using Xunit;

namespace Torrinix.Tests;

public class TelemetryOptionsTests
{
    [Fact]
    public void Configure_names_an_unnamed_application_after_its_base_directory()
    {
        var options = new TelemetryOptions();

        TelemetryOptions.Configure(options);

        // A trailing-separator base directory such as /app/bin/ becomes /app/bin, then bin; a
        // folder named net8.0 would yield net8.
        Assert.Equal(Path.GetFileNameWithoutExtension(Path.GetDirectoryName(AppContext.BaseDirectory)), options.ApplicationName);
    }
}
