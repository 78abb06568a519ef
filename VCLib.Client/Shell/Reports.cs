using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Client;
using VCLib.Common;
using VCLib.Common.Collections;
using VCLib.Entities;

namespace org.Client
{
    /// <summary>The holder of the records a report parameter is chosen from (VCLib/ParametersHolder; the main window starts it).</summary>
    public abstract class ReportModuleBase
    {
        /// <summary>Registers the holder's parts (its extenders).</summary>
        protected virtual void RegisterComponents() { }

        internal void Start() => RegisterComponents();

        /// <summary>The records the parameter's filter (a condition) selects for the value.</summary>
        public virtual List<ReportRecord> FetchRecords(string filter, string value) => new List<ReportRecord>();

        /// <summary>The organisations with the value as a code (ZENDEVIA.ACTOR_CODE) that the filter (empty: all) selects.</summary>
        protected List<ReportRecord> GetOrgByOmscode(string filter, string value)
        {
            IExpression condition = ExpressionParser.Parse(filter) as IExpression;
            return new CommandEntity("ZENDEVIA.ACTOR_CODE", new Condition(new FieldKey("Code"), new ConstantValue(value))).GetEntities()
                .Select(code => (code["Actor"].Value as DataRecord)?.Key).Where(key => key != null).Distinct()
                .Select(key => CommandEntity.Load("ZENDEVIA.ORGANIZATION", key)).Where(o => o != null && condition?.IsTrue(o) != false)
                .Select(o => new ReportRecord(o.Key, o.DisplayValue)).ToList();
        }
    }

    /// <summary>The holders of report parameters that registered themselves.</summary>
    public static class Extenders
    {
        public static List<ReportModuleBase> Registered { get; } = new List<ReportModuleBase>();

        public static void RegisterFor(ReportModuleBase holder)
        {
            if (!Registered.Contains(holder))
                Registered.Add(holder);
        }
    }
}

namespace VCLib.Common.Collections
{
    /// <summary>A record a report parameter is chosen from: its key and its text.</summary>
    public class ReportRecord
    {
        public ReportRecord(object key, string name)
        {
            Key = key;
            Name = name;
        }

        public object Key { get; }
        public string Name { get; }
    }
}
