/*
 * Describes a vertex type for partitioning, in one of two forms: a concrete type with its own
 * partition key and read and write flags, or an abstract type whose keys come from the concrete
 * types below it. The abstract form keeps the type and a resolver callback. The first read of
 * Descendents scans the type's assembly, turns each derived interface into information through the
 * resolver, and caches the non-abstract results. GetPartitionKeys then walks those results.
 */
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Reflection;
using Torrinix.CodeGeneration;
using System.Collections.Generic;

namespace Torrinix.Graph.Vertices
{
    public class VertexTypeInformation
    {
        private readonly Func<Type, VertexTypeInformation> resolver;
        private readonly Type type;
        private ImmutableHashSet<VertexTypeInformation> descendents;

        public VertexTypeInformation(
            Type type,
            Func<Type, VertexTypeInformation> resolver)
        {
            this.type = type;
            this.resolver = resolver;

            // In the abstract form there is no key and no read or write access, so partition keys
            // can only come from Descendents.
            PartitionKey = null;
            CanRead = false;
            CanWrite = false;
            IsAbstract = true;
        }

        public VertexTypeInformation(
            string partitionKey,
            bool canRead,
            bool canWrite)
        {
            PartitionKey = partitionKey;
            CanRead = canRead;
            CanWrite = canWrite;
            // The concrete form starts with an already-set empty descendant set, so GetDescendents
            // never runs for it.
            descendents = ImmutableHashSet<VertexTypeInformation>.Empty;
        }

        public bool CanRead { get; }

        public bool CanWrite { get; }

        public ImmutableHashSet<VertexTypeInformation> Descendents => descendents ?? (descendents = GetDescendents());

        public bool IsAbstract { get; }

        public string PartitionKey { get; }

        public IEnumerable<string> GetPartitionKeys()
        {
            if (PartitionKey != null)
            {
                yield return PartitionKey;
            }
            else
            {
                // Recursion ends at concrete descendants. A key shared by several descendants is
                // yielded once for each of them.
                foreach (var str in Descendents.SelectMany(d => d.GetPartitionKeys()))
                {
                    yield return str;
                }
            }
        }

        private ImmutableHashSet<VertexTypeInformation> GetDescendents()
        {
            var builder = ImmutableHashSet<VertexTypeInformation>.Empty.ToBuilder();

            if (resolver != null && type != null)
            {
                // Only interfaces count here; classes that implement the type are not collected.
                var types = type.Assembly.GetTypes().Where(t => t != type && type.IsAssignableFrom(t) && t.IsInterface);

                builder.UnionWith(types.Select(resolver).Where(e => !e.IsAbstract));
            }

            return builder.ToImmutable();
        }
    }
}
