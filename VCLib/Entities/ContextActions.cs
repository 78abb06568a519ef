using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>A command of a record's context menu: caption, command name, image (assembly and resource name).</summary>
    public class ContextCommand
    {
        public ContextCommand(string caption, string command)
        {
            Caption = caption;
            Command = command;
        }

        public string Caption { get; }
        public string Command { get; }
        public bool ShowAdded { get; set; }
        public bool Visible { get; set; }
        public string ImageAssembly { get; set; }
        public string ImageResource { get; set; }
    }

    /// <summary>The commands a record offers in a context menu.</summary>
    public class ContextActionList : List<ContextCommand>
    {
        public void Add(ContextCommand command, string imageAssembly, string imageResource)
        {
            command.ImageAssembly = imageAssembly;
            command.ImageResource = imageResource;
            Add(command);
        }
    }

    /// <summary>What the context menu is built for (the records selected with the target).</summary>
    public class ContextParameters
    {
    }

    /// <summary>The base of the records of the change history.</summary>
    [Serializable]
    public class ChangesetBase : BusinessObjectBase
    {
        protected ChangesetBase() : base("VCLib.CHANGESET") { }
        protected ChangesetBase(string DataName) : base(DataName) { }
        protected ChangesetBase(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected ChangesetBase(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}

namespace Records
{
    /// <summary>The base of record templates.</summary>
    public class RecordTemplate
    {
    }
}
