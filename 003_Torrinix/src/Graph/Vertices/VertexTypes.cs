/*
 * Caches one VertexTypeInformation per type. A type that carries AddTypeDiscriminatorAttribute
 * itself or through an implemented interface becomes concrete, keyed by its discriminator and
 * readable and writable. Any other type becomes abstract, with this method as its resolver, so its
 * descendant lookups reuse the same cache.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Torrinix.CodeGeneration;

namespace Torrinix.Graph.Vertices
{
    internal class VertexTypes
    {
        internal VertexTypeInformation ResolveVertexType(Type type) =>
            resolvedType.GetOrAdd(type, t =>
            {
                if (t.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true)
                        .FirstOrDefault() as AddTypeDiscriminatorAttribute !=
                    null)
                {
                    return new VertexTypeInformation(t.DiscriminatorForType(), true, true);
                }

                // Interfaces are checked separately because inherited attribute lookup on a type
                // does not look at the interfaces it implements.
                if (t.GetTypeInfo().ImplementedInterfaces
                    .SelectMany(i => i.GetCustomAttributes(typeof(AddTypeDiscriminatorAttribute), true))
                    .FirstOrDefault(i => i != null) is
                    AddTypeDiscriminatorAttribute)
                {
                    return new VertexTypeInformation(t.DiscriminatorForType(), true, true);
                }
                return new VertexTypeInformation(type, ResolveVertexType);
            });

        private readonly ConcurrentDictionary<Type, VertexTypeInformation> resolvedType = new ();
    }
}
