/*
 * Response holding a read-only list of tariffs.
 */
using Torrinix.Graph;
using System.Collections.Generic;

namespace Torrinix.Actors.Tariffs.Responses;

public interface ITariffsResponse : IGraphSerializable
{
	IReadOnlyList<ITariff> Tariffs { get; }
}
