/*
 * An abstract record serving as the shared base for group actors. It declares no state of its own.
 * Its three constructors pass field values, a JSON element, or an XML element with its prefix and
 * namespace manager straight to VirtualActor. The record members are overridden so that equality,
 * hashing and printing run through the base while the type identity stays VirtualActorGroup.
 */
using Torrinix;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups
{
    /// <summary>
    /// Sets the type name and namespace that XmlSerializer uses for this record.
    /// </summary>
    [XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="VirtualActorGroup")]
    public abstract record VirtualActorGroup : VirtualActor, IVirtualActorGroup
    {

        /// <summary>
        /// Identifies this level of the record hierarchy to equality checks. A derived record that
        /// does not override it reports VirtualActorGroup.
        /// </summary>
        protected override Type EqualityContract => typeof(VirtualActorGroup);

        #region constructors

        protected VirtualActorGroup(
            Guid id,
            string name,
            Guid ownerId,
            string? description = null,
            IEnumerable<string>? hashTags = null,
            bool? isRemoved = null,
            DateTimeOffset? removedDate = null,
            IRoleScopes? roleScopes = null)
            : base(
                id,
                name,
                ownerId,
                description,
                hashTags,
                isRemoved,
                removedDate,
                roleScopes
            )
        { }

        protected VirtualActorGroup(JsonElement json)
            : base(json)
        {
        }
        
        protected VirtualActorGroup(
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


        /// <summary>
        /// Produces "VirtualActorGroup { }" when PrintMembers appends nothing and returns false.
        /// When it returns true, a space is added before the closing brace, as in
        /// "VirtualActorGroup { Name = x }".
        /// </summary>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("VirtualActorGroup");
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
        
        public virtual bool Equals(VirtualActorGroup? other)
        {
            // The reference check short-circuits identical instances. Every other comparison,
            // including a null other, is left to VirtualActor's equality.
            return (object)this == other || base.Equals((VirtualActor?)other);
        }

        /// <summary>
        /// This is the copy constructor that a `with` expression uses to clone the record. It only
        /// forwards to the base copy.
        /// </summary>
        protected VirtualActorGroup(VirtualActorGroup original) : base(original)
        {
        }

        #endregion //boilerplate


    }
}
