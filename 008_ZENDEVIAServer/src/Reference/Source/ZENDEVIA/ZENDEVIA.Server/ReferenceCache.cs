/*
 * Caches organization reference tables in memory, keyed by code, and hands out lookups from them.
 * Each table is loaded once, on first use, by CreateCacheFromTable, which selects every row of the
 * named entity. The public getters return the result of CloneEntity for the cached entry rather
 * than the entry itself. CreateOrganizationForm is the only method that adds entries after
 * loading.
 */
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.SDProcessing;
using IxbeVel.Server;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ActorRelation = ActorRelations2.ActorRelationType;
using ActorAddress = ActorAddressTypes.ActorAddressType;
using ActorCode = ActorCodeTypes.ActorCodeType;
using ActorContact = ActorContactTypes.ActorContactType;
using OrganizationForm = OrganizationForms.OrganizationForm;
using StaffPosition = StaffPositionTypes.StaffPositionType;

namespace ReferenceDataCaching {

    internal class ReferenceCache {

        /// <summary>
        /// Creates and registers an organization form only when its code is not yet cached. If the
        /// code is already present, nothing is created and null is returned, not the existing form.
        /// </summary>
        public static OrganizationForm CreateOrganizationForm(string label, string code, string prmt) {
            OrganizationForm orgForm = null;
            if (!orgFormCache.Value.ContainsKey(code)) {
                orgForm = Create.New<OrganizationForm>("ORG.ORGANIZATION_FORM", true);
                Set.Attr(orgForm.Code(), code);
                Set.Attr(orgForm.ShortName(), prmt);
                Set.Attr(orgForm.Name(), label);
                // The new row is registered with DictionaryRowsProcessor and also stored in the
                // cache. A later FindOrganizationForm with the same code therefore finds it
                // without reloading the table.
                DictionaryRowsProcessor.AddCachedRow(orgForm);
                orgFormCache.Value[code] = orgForm;
            }
            return orgForm;
        }

        /// <summary>
        /// An unknown code returns null. A null entry stored under a known code also returns null,
        /// because of the ?. before CloneEntity.
        /// </summary>
        public static ActorRelation GetActorRelation(string code) => actorRelationCache.Value.TryGetValue(code, out var relation) ? relation?.CloneEntity<ActorRelation>() : null;

        public static ActorAddress GetActorAddress(string code) => actorAddressCache.Value.TryGetValue(code, out var address) ? address?.CloneEntity<ActorAddress>() : null;

        public static ActorCode GetActorCode(string code) => actorCodeCache.Value.TryGetValue(code, out var actorCode) ? actorCode?.CloneEntity<ActorCode>() : null;

        public static ActorContact GetActorContact(string code) => actorContactCache.Value.TryGetValue(code, out var contact) ? contact?.CloneEntity<ActorContact>() : null;

        /// <summary>
        /// Unlike the other getters, this uses ContainsKey followed by the indexer and has no
        /// null-conditional before CloneEntity.
        /// </summary>
        public static OrganizationForm FindOrganizationForm(string code) =>
            orgFormCache.Value.ContainsKey(code) ? orgFormCache.Value[code].CloneEntity<OrganizationForm>() : null;

        public static StaffPosition GetStaffPosition(string code) => staffPositionCache.Value.TryGetValue(code, out var position) ? position?.CloneEntity<StaffPosition>() : null;

        /// <summary>
        /// PublicationOnly lets several threads run the loader at once, and the first result to
        /// finish is published. If the loader throws, the exception is not cached, so the next
        /// access runs the loader again.
        /// </summary>
        private static Lazy<Dictionary<string, ActorAddress>> actorAddressCache =
            new Lazy<Dictionary<string, ActorAddress>>(() => CreateCacheFromTable<ActorAddress>("ORG.ACTOR_ADDRESS_TYPE", i => Get.Attr(i.Code()), true),
                LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<Dictionary<string, ActorCode>> actorCodeCache =
            new Lazy<Dictionary<string, ActorCode>>(() => CreateCacheFromTable<ActorCode>("ORG.ACTOR_CODE_TYPE", i => Get.Attr(i.Code()), true),
                LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<Dictionary<string, ActorContact>> actorContactCache =
            new Lazy<Dictionary<string, ActorContact>>(() => CreateCacheFromTable<ActorContact>("ORG.ACTOR_CONTACT_TYPE", i => Get.Attr(i.Code()), true),
                LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<Dictionary<string, OrganizationForm>> orgFormCache =
            new Lazy<Dictionary<string, OrganizationForm>>(() => CreateCacheFromTable<OrganizationForm>("ORG.ORGANIZATION_FORM", i => Get.Attr(i.Code()), true),
                LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<Dictionary<string, ActorRelation>> actorRelationCache =
            new Lazy<Dictionary<string, ActorRelation>>(() => CreateCacheFromTable<ActorRelation>("ORG.ACTOR_RELATION_TYPE", i => Get.Attr(i.Code()), true),
                LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Staff positions are keyed by TypeName rather than Code. They are loaded with filtered
        /// false, so no IsDeleted condition is applied.
        /// </summary>
        private static Lazy<Dictionary<string, StaffPosition>> staffPositionCache =
            new Lazy<Dictionary<string, StaffPosition>>(() => CreateCacheFromTable<StaffPosition>("ZENDEVIA.STAFF_POSITION_TYPE", i => Get.Attr(i.TypeName()), false),
                LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Builds a query for the named entity and attaches a ProcessInfo for PropertyName.All. It
        /// then maps each selected row to its key through getCode.
        /// </summary>
        private static Dictionary<string, TEntity> CreateCacheFromTable<TEntity>(string entityName, Func<TEntity, string> getCode, bool filtered) where TEntity : ProcessItem {
            var query = new CodeTypeId(entityName);
            query.AttachProcess(new ProcessInfo(PropertyName.All));
            if (filtered)
                query.Condition = new ConstantNode(CommonFields.IsDeleted, new BooleanConstant((BooleanConstant)null), true);
            var entities = SelectProcessor.Select(query);
            var cache = new Dictionary<string, TEntity>();
            foreach (TEntity entity in entities)
                cache[getCode(entity)] = entity;
            return cache;
        }

    }

}
