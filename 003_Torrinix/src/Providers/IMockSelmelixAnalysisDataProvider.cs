namespace Torrinix.Providers
{
    /// <summary>
    /// The provider of fabricated analytics for devices flagged with <c>UseMockData</c>.
    /// </summary>
    public interface IMockSelmelixAnalysisDataProvider : ISelmelixAnalysisDataProvider
    {
    }
}
