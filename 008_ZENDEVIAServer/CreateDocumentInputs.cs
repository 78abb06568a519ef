using System.Collections.Generic;
using System.Linq;
using DocumentPreviewModel;
using DocumentSpecification;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace DocumentWorkflow
{
    /// <summary>
    /// The document process's inputs: a preview item links the document items of its rows and shows their values of the
    /// rule's value expression, joined; and the save of the document built.
    /// </summary>
    internal partial class CreateDocumentProcess
    {
        /// <param name="rows">per document item: its order and the record its specification's path leads to</param>
        internal void FillInput(Dictionary<string, QueryNode> parameters, DocumentSpecificationSettingItem rule, DocumentPreviewItem input, IEnumerable<object[]> rows)
        {
            QueryNode value = Holders.StaticHolder028.GetValue(rule);
            List<string> values = new List<string>();
            foreach (object[] row in rows)
            {
                if (ConvertValue(row[1]) is DataRecord item)
                {
                    if (item is DocumentItems.DocumentItem documentItem)
                        input.DocumentItemPreviewLinks.AddNew()[App.DocumentPreviewLinks.DocumentPreviewLink.DocumentKey.Name].Value = documentItem;
                    object v = value == null ? item.DisplayValue : QueryExecutor.Value(item, value);
                    if (v != null)
                        values.Add(Holders.SelfHolder068.AsString(v is DataRecord r ? r.DisplayValue : v));
                }
            }
            input.Value.Value = string.Join("; ", values);
        }

        /// <summary>The document the process built is saved with it (in its transaction), which gives it back.</summary>
        public override void ExecuteSwapUpdate(Process process, ProcessOutput output)
        {
            if (process.ProcessDefinitionName == "CREATE_DOCUMENT_PROCESS")
                process.AddSubProcess(new Process("Save", process.Value));
        }

        /// <summary>A value of an evaluation as itself (unwrapped).</summary>
        internal object ConvertValue(object value) => value is WrappedValue wrapped ? wrapped.Value : value;
    }
}
