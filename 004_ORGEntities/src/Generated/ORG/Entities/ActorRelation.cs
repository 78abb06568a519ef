/*
 * Maps one row linking a parent actor to a child actor onto the entity base. Fixed column
 * descriptors name its columns. Attribute properties hand back the field objects for the id and
 * the begin and end dates. Role properties read and write the linked actors and the relation type
 * through each field's Value.
 */
#pragma warning disable

using System;
using Shared;

namespace ActorRelations
{
    [Serializable()]
    public  class ActorRelation : EntityBases.EntityBase
    {
        /// <summary>
        /// A new instance is bound to the fixed data name ORG.ACTOR_RELATION, while the protected
        /// string constructor lets CreateCopy keep whatever name the source instance had.
        /// </summary>
        public ActorRelation():base("ORG.ACTOR_RELATION")
        {}
        

        protected ActorRelation(string DataName):base(DataName)
        {}
        

        protected ActorRelation(Database od, Partition apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {

        }

        /// <summary>
        /// Serialization constructor passed straight to the base so the [Serializable] entity can
        /// be rebuilt from SerializationInfo.
        /// </summary>
        protected ActorRelation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {

        }

        /// <summary>
        /// Returns this concrete type, not the base, for a database, partition and primary key,
        /// passing all three unchanged to the matching constructor.
        /// </summary>
        protected override EntityBase CreateInstance(Database objectDefinition, Partition apartment, object pkValue)
		{
			return  new ActorRelation(objectDefinition, apartment, pkValue);
		}

		/// <summary>
		/// Builds a new instance carrying only this object's DataName; no field values are passed
		/// by this call.
		/// </summary>
		protected override EntityBase CreateCopy()
		{
			return  new ActorRelation( this.DataName);
		}


        #region Ids
        
		/// <summary>
		/// Each descriptor's string is the same key the properties below use to index Fields, so
		/// changing one without the other breaks the match.
		/// </summary>
		public static readonly ColumnDescriptor ActorRelationIdColumn = new ColumnDescriptor("ActorRelationID");
		public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
		public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
		public static readonly ColumnDescriptor ChildActorColumn = new ColumnDescriptor("ChildActor");
		public static readonly ColumnDescriptor ParentActorColumn = new ColumnDescriptor("ParentActor");
		public static readonly ColumnDescriptor ActorRelationTypeColumn = new ColumnDescriptor("ActorRelationType");
		#endregion
		
        #region Attributes
		
		public    ActorRelationIdType ActorRelationId
		{
			get
			{
				// Attributes return the field object itself, cast to its value type, not its
				// Value; a field of another type makes the cast throw.
				return (ActorRelationIdType) this.Fields["ActorRelationID"];
			}
		}
		
		public    DateValue DateBegin
		{
			get
			{
				return (DateValue) this.Fields["DateBegin"];
			}
		}
		
		public    DateValue DateEnd
		{
			get
			{
				return (DateValue) this.Fields["DateEnd"];
			}
		}
		
        #endregion
        
        #region Roles
        
		public    Actors.Actor ChildActor
		{
			get
			{
				// Roles unwrap the field's Value into the linked entity, and the setter stores the
				// entity back into that same Value.
				return (Actors.Actor) this.Fields["ChildActor"].Value;
			}
			set
			{
				this.Fields["ChildActor"].Value = value;
			}
		}
		
		public    Actors.Actor ParentActor
		{
			get
			{
				return (Actors.Actor) this.Fields["ParentActor"].Value;
			}
			set
			{
				this.Fields["ParentActor"].Value = value;
			}
		}
		
		public    ActorRelations2.ActorRelationType ActorRelationType
		{
			get
			{
				return (ActorRelations2.ActorRelationType) this.Fields["ActorRelationType"].Value;
			}
			set
			{
				this.Fields["ActorRelationType"].Value = value;
			}
		}
		
        #endregion
    }
}
#pragma warning restore
