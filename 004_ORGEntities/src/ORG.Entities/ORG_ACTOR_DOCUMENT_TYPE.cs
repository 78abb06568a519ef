/*
 * Defines a dictionary entity for the data name ORG.ACTOR_DOCUMENT_TYPE that adds no columns of
 * its own. It only overrides the two factories, so the base class produces ActorDocumentType
 * instances.
 */
using System;

namespace ActorDocumentTypes
{
    [Serializable]
    public class ActorDocumentType : Dictionaries.DictBase
    {
        public ActorDocumentType() : base("ORG.ACTOR_DOCUMENT_TYPE")
        {
        }

        protected ActorDocumentType(string DataName) : base(DataName)
        {
        }

        protected ActorDocumentType(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        /// <summary>
        /// Hands the serialization data to the base class, which restores the entity's state when
        /// an instance is deserialized.
        /// </summary>
        protected ActorDocumentType(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new ActorDocumentType(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorDocumentType(this.DataName);
        }
    }
}
