/*
 * A concrete record carrying the fields needed to describe a group: name, description, hash tags
 * and removal state. Unlike VirtualActorGroup it takes no id, owner or role scopes. It can be
 * built from field values publicly, or internally from a JSON or XML element.
 * VirtualActorGroupDefinitionJsonSerializer constructs it directly without a discriminator.
 */
using Torrinix;
using System;
using System.Collections.Generic;
using System.Text;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups
{
    [XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="VirtualActorGroupDefinition")]
    public record VirtualActorGroupDefinition : VirtualActorDefinition, IVirtualActorGroupDefinition
    {
        protected override Type EqualityContract => typeof(VirtualActorGroupDefinition);

        #region constructors

        /// <summary>
        /// Only name is required. Omitted optional arguments reach VirtualActorDefinition as null.
        /// </summary>
        public VirtualActorGroupDefinition(
            string name,
            string? description = null,
            IEnumerable<string>? hashTags = null,
            bool? isRemoved = null,
            DateTimeOffset? removedDate = null
        ) : base(
            name,
            description,
            hashTags,
            isRemoved,
            removedDate
        )
        { }
        
        /// <summary>
        /// Internal, so JSON input is expected to arrive through GetVirtualActorGroupDefinition and
        /// its overloads.
        /// </summary>
        internal VirtualActorGroupDefinition(JsonElement json)
            : base(json)
        {
        }

        /// <summary>
        /// The prefix and namespace manager may be null here. Resolving them is left to the base
        /// constructor.
        /// </summary>
        internal VirtualActorGroupDefinition(
            XmlElement xmlElement, 
            string? defaultPrefix, 
            XmlNamespaceManager? nsmgr)
            : base(
                  xmlElement, 
                  defaultPrefix, 
                  nsmgr
            )
        {
        }
        #endregion //constructors

        #region boilerplate
        
        
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("VirtualActorGroupDefinition");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        protected override bool PrintMembers(System.Text.StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }
        
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Reference check first; otherwise VirtualActorDefinition decides, including when other is
        /// null.
        /// </summary>
        public virtual bool Equals(VirtualActorGroupDefinition? other)
        {
            return (object)this == other || base.Equals((VirtualActorDefinition?)other);
        }

        protected VirtualActorGroupDefinition(VirtualActorGroupDefinition original) : base(original)
        {
        }

        #endregion //boilerplate

    }
    
}
