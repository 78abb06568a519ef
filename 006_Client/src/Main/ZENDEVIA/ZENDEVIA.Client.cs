/*
 * Builds the client menu for list settings. Under the administration node it adds an editor
 * command for ZENDEVIA.LISTS_ENTITY. It then loads the list-settings records and, for each record
 * whose access groups include the current user, adds a menu command placed by that record's
 * slash-separated Context path. Group membership is tested by running each group's stored
 * Expression against VCLib.BASE_USERS and comparing the returned keys with the session user id.
 * GetCommands offers COMMAND_OPEN_FORM for the entity, and HandleProcessOutput answers that
 * command by opening ListsSettingForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.Entities;
using VCLib.Client;
using ORG.Entities;
using ORG.Client;
using ZENDEVIA.Entities;
using IxbeVel.Client;
using ListSettings;
using LISTS_ENTITY = ListsData.ListsEntity;
using AccessRecord = ListsUsersGroupsData.ListsEntityUsersGroup;

namespace ListSettingsModule
{
    class ListSettingsProcess : ProcessBase
    {

        /// <summary>
        /// Changes mcontext in place. The administration item is added before any per-user items,
        /// so it is present whatever the access records hold. The status table is not read.
        /// </summary>
        public override void Execute(TreeNode2 mcontext, Hashtable status)
        {
            CommandRequest command;
            TreeNode2 parent = mcontext.GetObjectMenuItem(@"Модуль Администратора/Администрирование");
            command = new CommandRequest();
            command.Caption = "Настройки списков";
            ((IEntityBinding)command).EntityName = "ZENDEVIA.LISTS_ENTITY";
            command.EntityEditor = true;
            parent.Add(new ObjectMenuItem(command));
            // Defines the query for the settings records. The bound columns are the fields loaded
            // for each record, including the entity name, the color style and the access groups
            // read in the loop below.
            CommandEntity ce = new CommandEntity("ZENDEVIA.LISTS_ENTITY");
            ce.RealizeAllInterfaces = true;
            FormSettingsData list = new FormSettingsData(null);
            list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.EntitiesColumn, LexemRecord.NameField }));
            // VCLib.ENTITIES (007 EntityCollection) has no Parent, Path, ClientType fields:
            // list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.ENTITY, LexemRecord.PARENT, LexemRecord.NAME }));
            // list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.ENTITY, LexemRecord.PATH }));
            // list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.ENTITY, LexemRecord.CLIENT_TYPE, ClientTypeRecord.TYPE_NAME }));
            list.Add(new ColumnBinding(LISTS_ENTITY.ColorStyleColumn));
            list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.ListsEntityUsersGroupsColumn, AccessRecord.UsersGroupColumn }));
            // list.Add(new ColumnBinding(new ParameterItem[] { LISTS_ENTITY.ACCESS, AccessRecord.USERS, UserFilterRecord.EXPRESSION })); // VCLib.USERS_GROUPS has no Expression field
            ce.Fields = list;
            ((IFilteredEntity)ce).Condition = new CommonSelector(new ColumnBinding(LISTS_ENTITY.EntitiesColumn), new EntityExpression("VCLib.ENTITIES", (object)null, (string)null), true);
            ClientEntityList cel = ce.GetEntities();
            ClientSession session = ClientSession.Current;
            foreach (LISTS_ENTITY t in cel)
            {
                // exists ends the group scan after the first match. As a result, each record adds
                // at most one menu item, even when the user belongs to several of its groups.
                bool exists = false;
                foreach (AccessRecord access in t.ListsEntityUsersGroups())
                {
                    EntityQuery query = new EntityQuery();
                    query.EntityName = "VCLib.BASE_USERS";
                    ((IFilteredEntity)query).Condition = (IExpression)ExpressionParser.Parse(SystemHelper.NVL(access.UsersGroup()["Expression"].Value));
                    query.Mode = QueryMode.Keys;
                    QueryResult rows = query.Execute();
                    foreach (object[] row in rows)
                    {
                        if (SystemHelper.ToGuid(session.UserId) == (Guid)row[0])
                        {
                            exists = true;
                            command = new CommandRequest();
                            command.Caption = ClientHelper.GetMenuCaption(SystemHelper.NVL(t.Context().Value));
                            ((IEntityBinding)command).EntityName = SystemHelper.NVL(t.Entities().Name.Value);
                            ((IEntityBinding)command).AddObjectFilter = SystemHelper.NVL(t.PreferedFilter().Value);
                            command.EntityEditor = Convert.ToBoolean(t["IsEditor"].Value);
                            if (!SystemHelper.IsNull(t.ColorStyle().Value))
                            {
                                // A ColorStyle of 0 selects COLOR_TYPE and any other non-null
                                // value selects COLOR_TYPE2. A null style leaves ColorField unset.
                                command.ColorField = Convert.ToInt32(t.ColorStyle().Value) == 0 ? "COLOR_TYPE" : "COLOR_TYPE2";
                            }
                            if (!string.IsNullOrEmpty(SystemHelper.NVL(t.HiddenFilter().Value)))
                            {
                                command.Filter = (IExpression)ExpressionParser.Parse(SystemHelper.NVL(t.HiddenFilter().Value));
                            }
                            if (!string.IsNullOrEmpty(SystemHelper.NVL(t["CreateExpression"].Value)))
                            {
                                command.CreateCondition = (IExpression)ExpressionParser.Parse(SystemHelper.NVL(t["CreateExpression"].Value));
                            }
                            // Context serves as both the caption source and the menu location. For
                            // "A/B/Item" the path becomes [A, B] once the last segment is dropped,
                            // and the item is attached under A and then B. A Context with no '/'
                            // leaves an empty path, so the item goes directly on mcontext.
                            List<string> path = new List<string>();
                            path.AddRange(SystemHelper.NVL(t.Context().Value).Split(new char[] { '/' }));
                            MenuEntry pp = mcontext.FindItem(path[0]);
                            // A missing top-level node is only recorded in ErrorList. Placement
                            // still goes ahead through SetParent.
                            if (pp == null)
                            {
                                ErrorList.Current.Add(new EXError(path[0], "SetTreeLinks", string.Empty));
                            }
                            path.RemoveAt(path.Count - 1);
                            SetParent(mcontext, path).Add(new ObjectMenuItem(command));
                            // Leaves the row loop. The check on exists below then leaves the group
                            // loop, so the next record is processed.
                            break;
                        }
                    }
                    if (exists) break;
                }
            }
        }
        /// <summary>
        /// Resolves the names recursively. Each call takes the first name, removes it from the
        /// list, looks it up under l with GetObjectMenuItem and recurses on the result. The foreach
        /// therefore never reaches a second iteration, and the caller's list ends up empty. An
        /// empty list returns l itself.
        /// </summary>
        private static TreeNode2 SetParent(TreeNode2 l, List<string> names)
        {
            foreach (string name in names)
            {
                TreeNode2 newM = l.GetObjectMenuItem(name);
                names.Remove(name);
                return SetParent(newM, names);
            }
            return l;
        }

        /// <summary>
        /// Adds COMMAND_OPEN_FORM for ZENDEVIA.LISTS_ENTITY to the base command list, and
        /// HandleProcessOutput handles that command.
        /// </summary>
        public override List<EntityMenuItem> GetCommands()
        {
            List<EntityMenuItem> list = base.GetCommands();
            list.Add(new EntityMenuItem("COMMAND_OPEN_FORM", "ZENDEVIA.LISTS_ENTITY"));
            return list;
        }

        public override void HandleProcessOutput(VCLib.Common.Process p, ProcessOutput outp)
        {
            base.HandleProcessOutput(p, outp);
            ModuleDescriptor cl = (ModuleDescriptor)ClientHelper.ClientCommands(p);
            string command;
            // Processes with any other definition name return here, after the base handling has
            // run.
            if (!SystemHelper.IsEqual(command = p.ProcessDefinitionName, "COMMAND_OPEN_FORM")) return;
            string context = p["Context"] as string;
            IClientEntity newEntity = null;
            // Only descriptors bound to ZENDEVIA.LISTS_ENTITY get a form. For other entities
            // nothing is opened, but IsProcessed is still set to false.
            if (SystemHelper.IsEqual(Convert.ToString(cl.EntityName), "ZENDEVIA.LISTS_ENTITY"))
            {
                newEntity = new ListsSettingForm();
            }
            if (newEntity != null)
            {
                // The form receives the process Context parameter and the command descriptor
                // before it is dispatched as a new COMMAND_OPEN_FORM process.
                ClientHelper.SetParameter(newEntity, context);
                newEntity.CommandDescriptor = cl;
                p.ExecCommand(new VCLib.Common.Process("COMMAND_OPEN_FORM", newEntity));
            }
            p.IsProcessed = false;
        }

    }
}
