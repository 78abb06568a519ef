using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;

namespace VCLib.Client
{
    /// <summary>An entry of the main window's menu.</summary>
    public abstract class MenuEntry
    {
        public abstract string Name { get; }
    }

    /// <summary>A node of the main window's menu: a submenu, with its submenus and commands in the order added.</summary>
    public class TreeNode2 : MenuEntry
    {
        private readonly string name;

        public TreeNode2(string name)
        {
            this.name = name;
        }

        public override string Name => name;
        public List<MenuEntry> Items { get; } = new List<MenuEntry>();

        /// <summary>The submenu at the path ('/' between the names), made where missing.</summary>
        public TreeNode2 GetObjectMenuItem(string path)
        {
            TreeNode2 node = this;
            foreach (string n in path.Split('/'))
            {
                TreeNode2 child = node.Items.OfType<TreeNode2>().FirstOrDefault(i => i.Name == n);
                if (child == null)
                    node.Items.Add(child = new TreeNode2(n));
                node = child;
            }
            return node;
        }

        public void Add(ObjectMenuItem item)
        {
            Items.Add(item);
        }

        /// <summary>Adds a button of a command (its picture: a resource of the assembly; its group on the toolbar).</summary>
        public void AddButton(ProcessCommand command, string imageAssembly, string imageResource, ButtonGroup group = ButtonGroup.Default)
        {
            command.ImageAssembly = imageAssembly;
            command.ImageResource = imageResource;
            command.Group = group;
            Items.Add(command);
        }

        /// <summary>The entry of that name anywhere under this node, or null.</summary>
        public MenuEntry FindItem(string name)
        {
            foreach (MenuEntry e in Items)
            {
                if (e.Name == name)
                    return e;
                MenuEntry found = (e as TreeNode2)?.FindItem(name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>A menu command: opens the list the request describes.</summary>
    public class ObjectMenuItem : MenuEntry
    {
        public ObjectMenuItem(CommandRequest request)
        {
            Request = request;
        }

        public CommandRequest Request { get; }
        public override string Name => Request.Caption;
    }

    /// <summary>What a list shows: an entity's records (with a filter), and what the user may do with them.</summary>
    public interface IEntityBinding
    {
        string EntityName { get; set; }
        /// <summary>The filter the user may apply to the list.</summary>
        string AddObjectFilter { get; set; }
    }

    /// <summary>The request of a list of records: its caption, entity, filter, and whether its records are edited in their forms.</summary>
    public class CommandRequest : IEntityBinding
    {
        public string Caption { get; set; }
        /// <summary>The list is shown in a dialog of its own (the user picks from it before going on).</summary>
        public bool IsModal { get; set; }
        /// <summary>The list is an editor of the entity's records.</summary>
        public bool EntityEditor { get; set; }
        /// <summary>The field whose value colours the rows.</summary>
        public string ColorField { get; set; }
        /// <summary>The records listed are those the filter selects.</summary>
        public IExpression Filter { get; set; }
        /// <summary>The values a new record is created with (the equalities of the condition).</summary>
        public IExpression CreateCondition { get; set; }
        string IEntityBinding.EntityName { get; set; }
        string IEntityBinding.AddObjectFilter { get; set; }

        public Process CreateProcess() => new Process("COMMAND_OPEN_LIST", this);
    }

    /// <summary>A command a client module handles for an entity (e.g. COMMAND_OPEN_FORM of ZENDEVIA.LISTS_ENTITY).</summary>
    public class EntityMenuItem
    {
        public EntityMenuItem(string command, string entityName)
        {
            Command = command;
            EntityName = entityName;
        }

        public string Command { get; }
        public string EntityName { get; }
    }
}
