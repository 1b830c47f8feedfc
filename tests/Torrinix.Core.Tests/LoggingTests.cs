/*
 * Checks the file and in-memory log sinks: records below the configured level are dropped, and
 * records at or above it are kept.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Torrinix.Logging;
using Xunit;

namespace Torrinix.Core.Tests;

public class LoggingTests
{
    [Fact]
    public void File_sink_writes_the_records_it_is_given()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        // LOG_OUTPUT_DIR sends the file sink to a fresh temporary directory, and the Information
        // default level drops the debug record.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["LOG_OUTPUT_DIR"] = directory,
            ["Logging:LogLevel:Default"] = "Information"
        }).Build();
        var services = new ServiceCollection().AddSingleton<IConfiguration>(configuration);
        services.AddLogging(l => l.AddFile<LoggingTests>(null));

        // The file is read only after the provider, and the sinks it owns, have been disposed.
        using (var provider = services.BuildServiceProvider())
        {
            var logger = provider.GetRequiredService<ILogger<LoggingTests>>();
            logger.LogInformation("station {Id} connected", 7);
            logger.LogDebug("not written");
        }

        // The log file is named after the type given to AddFile.
        var text = File.ReadAllText(Path.Combine(directory, "LoggingTests.log"));
        Assert.Contains("station 7 connected", text);
        Assert.DoesNotContain("not written", text);
    }

    [Fact]
    public void Memory_sink_keeps_records_at_or_above_its_level()
    {
        using var sink = new LogSinkProvider(LogLevel.Warning);
        var logger = sink.CreateLogger("test");
        logger.LogWarning("kept");
        logger.LogInformation("dropped");

        // The information record falls below Warning, so only one record is left.
        Assert.Single(sink.GetLogs());
    }
}
