using System.Text.Json;
#pragma warning disable S1133

namespace Torrinix.Text.Json;

/// <summary>
/// Delegate used to allocate objects from JsonElements.
/// </summary>
public delegate T ResourceAllocator<T>(JsonElement element) where T : class;
