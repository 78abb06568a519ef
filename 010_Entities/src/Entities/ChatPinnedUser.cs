/*
 * Entity record pairing two SiteUsers values under the keys "Users" and "PinnedUser", plus a GUID
 * identifier that has a getter but no setter here. Its public constructor uses the data name
 * TypeRegistrar maps to this class, and all property access goes through the base GetProperty and
 * SetProperty calls keyed by string.
 */
using System;
using App.Data;
using VCLib.Entities;
using VCLib.Expressions;

namespace App.Chat.PinnedUser {
    [Serializable()]
    ///<summary>
    ///表示一个实体：会话置顶用户。
    ///</summary>
    public partial class ChatPinnedUser : EntityBase {
        ///<summary>
        ///会话置顶用户的构造函数。
        ///</summary>
        public ChatPinnedUser() : base("IxbeVel.CHAT_PINNED_USER") {
        }

        ///<summary>
        ///会话置顶用户的构造函数。
        ///</summary>
        protected ChatPinnedUser(string DataName) : base(DataName) {
        }

        ///<summary>
        ///会话置顶用户的构造函数。
        ///</summary>
        protected ChatPinnedUser(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {        }

        ///<summary>
        ///会话置顶用户的构造函数。
        ///</summary>
        protected ChatPinnedUser(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Forwards the definition, context and key unchanged to the matching protected
        /// constructor, so this factory yields a ChatPinnedUser rather than a base record.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition definition, DataContext context, object primaryKey) {
            return new ChatPinnedUser(definition, context, primaryKey);
        }

        /// <summary>
        /// Only DataName is passed to the new instance; no property values are handed over here.
        /// </summary>
        protected override EntityRecord CreateCopy() {
            return new ChatPinnedUser(DataName);
        }

        // 会话置顶用户属性。
        public GuidData GetChatPinnedUserId() {
            return base.GetProperty<GuidData>("ChatPinnedUserID");
        }

        // 会话置顶用户属性。
        public SiteUsers GetUsers() {
            return base.GetProperty<SiteUsers>("Users");
        }

        public void SetUsers(SiteUsers value) {
            base.SetProperty<SiteUsers>("Users", value);
        }

        // 会话置顶用户属性。
        public SiteUsers GetPinnedUser() {
            return base.GetProperty<SiteUsers>("PinnedUser");
        }

        public void SetPinnedUser(SiteUsers value) {
            base.SetProperty<SiteUsers>("PinnedUser", value);
        }
    }
}
