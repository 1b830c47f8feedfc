using Xunit;

namespace Torrinix.Service.Tests;

/// <summary>The tests that share one running service and station (ServiceHarness); they run one after another.</summary>
[CollectionDefinition(Name)]
public sealed class ServiceTestCollection : ICollectionFixture<ServiceHarness>
{
    public const string Name = "Service";
}
