/*
 * Fetches a user's group identifiers and exposes them as a list of GUID values through
 * ILexemNameable. The static constructor registers the type under the same key that ProcessName
 * returns. CalcName runs the process through ExecuteGetGroupIds and caches the result in
 * instancesList. Name and NameSpecified read that cache, so they report nothing until CalcName has
 * run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using GEst.Common;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.Globals;

namespace UserGroups
{
    [Serializable()]
    public class UserGroupEntity : ObjectLexem, ILexemNameable
    {
        public static Lexem SharedInstance;

        /// <summary>
        /// Holds the last computed group list; it stays null until CalcName assigns it.
        /// </summary>
        private Lexem instancesList;

        public override string ProcessName
        {
            get { return "GetUserGroups"; }
        }

        static UserGroupEntity()
        {
            LexemRegistry.Register("GetUserGroups", typeof(UserGroupEntity));
        }

        public UserGroupEntity() { }

        protected UserGroupEntity(SerializationInfo info, StreamingContext context) : this(GetInfo(info, context)) { }
        public UserGroupEntity(BinaryReader reader) : base(reader) { }

        public UserGroupEntity(ListLexem lexemList) : base(lexemList) { }

        public UserGroupEntity(UserGroupEntity etalon) : base(etalon) { }

        protected override object Clone()
        {
            return new UserGroupEntity(this);
        }

        protected override object ExecuteGetGroupIds(object visitor, Hashtable param)
        {
            Process processObj = new Process(ProcessName);
            // The result comes back as a plain object; CalcName casts it to a Guid sequence.
            return Process.ExecuteInProxy(DB.Controller.GetLexem(processObj), processObj);
        }

        public override void ReadFrom(TargetData targetData)
        {
            Validate.CheckType(targetData.Data, "lx", "GetUserGroups", "lexem");

            TargetDataLoadFlags(this, targetData);

            GlobalCachedData.AddCachedData(targetData.Data);
        }

        public override string DisplayName
        {
            get { return "Группы пользователя"; }
        }

        public override DataType GetDataType(Lexem owner)
        {
            return DataType.GUID;
        }

        Lexem ILexemNameable.Name { get => instancesList; }
        bool ILexemNameable.NameSpecified => instancesList != null;

        void ILexemNameable.CalcName(ObjectDefinition visitor, Hashtable param)
        {
            // ExecuteGetGroupIds ignores its visitor, so null is passed and only param is
            // forwarded.
            IEnumerable<Guid> userGroupsData = ExecuteGetGroupIds(null, param) as IEnumerable<Guid>;
            // Each Guid becomes one LValueGUID; for example, three group ids give a three-element
            // ListLexem, which replaces any earlier list.
            instancesList = new ListLexem(userGroupsData.Select(f => new LValueGUID(f)).ToArray());
        }
    }
}
