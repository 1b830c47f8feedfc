/*
 * Reads any Edge from JSON in two steps: the t enum picks the incoming or outgoing family, then
 * that family's dispatcher picks the concrete record. Property, optional and array wrappers sit on
 * top of this.
 */
#nullable enable
using System.Buffers;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Edges;

public static class EdgeJsonSerializer
{
	public static Edge GetEdge(this JsonElement element)
	{
		// For example, t of In with r of Principals/Reader goes through GetEdgeIn to the Reader
		// reader. Any other EdgeType value throws, reading t again for the message.
		return element.GetEdgeType("t") switch
		{
			  EdgeType.In => EdgeInJsonSerializer.GetEdgeIn(element)
			, EdgeType.Out => EdgeOutJsonSerializer.GetEdgeOut(element)
			, _ => throw new JsonException($"Invalid virtual discriminator: '{element.GetEdgeType("t")}'.")
		};
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Edge GetEdge(this JsonElement element, string propertyName)
		=> element
			.GetObject(propertyName, GetEdge);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Edge? TryGetEdge(this JsonElement element, string propertyName)
		=> element
			.TryGetObject(propertyName, GetEdge);

	/// <summary>
	/// Items are dispatched one by one, so a single list may mix In and Out edges.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Edge> GetEdgeArray(this JsonElement element)
		=> element
			.GetObjectArray(GetEdge);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Edge> GetEdgeArray(this JsonElement element, string propertyName)
		=> element
			.GetObjectArray(propertyName, GetEdge);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Edge>? TryGetEdgeArray(this JsonElement element, string propertyName)
		=> element
			.TryGetObjectArray(propertyName, GetEdge);
}
