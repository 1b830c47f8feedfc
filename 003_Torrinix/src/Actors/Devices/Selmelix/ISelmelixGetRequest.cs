/*
 * Four request types for events, forecasts, transactions and general gets. Each carries only a
 * Name string, so the interface type alone tells them apart.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix;

[GenerateInterface]
public partial interface ISelmelixGetEventsRequest : IGraphSerializable
{
    string Name { get; }
}

[GenerateInterface]
public partial interface ISelmelixGetForecastRequest : IGraphSerializable
{
    string Name { get; }
}

[GenerateInterface]
public partial interface ISelmelixGetRequest : IGraphSerializable
{
    string Name { get; }
}

[GenerateInterface]
public partial interface ISelmelixGetTransactionsRequest : IGraphSerializable
{
    string Name { get; }
}
