/*
 * Shared base for the chat entities that adds nothing beyond BaseEntity; its three protected
 * constructors pass a data name, a definition, context and key, or serialization data straight
 * through, matching the constructors each subclass chains to.
 */
using System;
using VCLib.Entities;
using VCLib.Expressions;

namespace App.Data {
    [Serializable()]
    ///<summary>
    ///表示会话实体的基类。
    ///</summary>
    public class EntityBase : BaseEntity {
        ///<summary>
        ///实体基类的构造函数。
        ///</summary>
        protected EntityBase(string DataName) : base(DataName) {
        }

        ///<summary>
        ///实体基类的构造函数。
        ///</summary>
        protected EntityBase(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {        }

        ///<summary>
        ///实体基类的构造函数。
        ///</summary>
        protected EntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
