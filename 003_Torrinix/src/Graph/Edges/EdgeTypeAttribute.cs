using System;

namespace Torrinix.Graph.Edges
{
    /// <summary>
    /// Marks a specific instance as an edge with a specific <see cref="EdgeType"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class EdgeTypeAttribute : Attribute
    {
        /// <summary>
        /// Names the single EdgeType for the marked class; AllowMultiple=false allows only one per
        /// class.
        /// </summary>
        public EdgeTypeAttribute(EdgeType type)
        {
            Type = type;
        }

        public EdgeType Type { get; }
    }
}
