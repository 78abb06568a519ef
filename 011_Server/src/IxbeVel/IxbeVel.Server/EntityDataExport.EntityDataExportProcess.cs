/*
 * Builds an XML export of entity records for processes named "EntityDataExportProcess" and hands
 * every other process to the base handler. It reads the entity items attached to the process,
 * picks a main entity from their distinct entity keys, and gathers the default, non-expression,
 * exportable records of those entities. From these it builds a request that filters the main
 * entity's key by the items' field values and selects an entity id column plus one column per
 * record. Each result row becomes an element named after its entity, and the UTF-8 XML bytes are
 * stored as the process result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using GEst.Common;

using VCLib.Common;
using Condition = VCLib.Common.QueryNode;
using ExportColumn = VCLib.Common.BooleanConstant;
using ResultTable = VCLib.Common.NodeList;
using ExportRequest = VCLib.Common.TableCondition;
using FilterCondition = VCLib.Common.ConstantNode;
using KeyCondition = VCLib.Common.PropertyName;
using ValueCondition = VCLib.Common.TypeNameNode;
using CompositeCondition = VCLib.Common.ParameterSet;
using ExportDataReader = VCLib.Common.QueryCommand;
using ExportProcessBase = ProcessFramework.ProcessHandlerBase;
using ProcessInfo = Entries.ProcessDescriptor;

namespace EntityDataExport
{
    #region Default
    public sealed class EntityDataExportProcess : ExportProcessBase
    {
        #region ExportProcessBase members

        /// <summary>Returns the list of all processes handled by the process</summary>
        public override List<ProcessInfo> GetProcesses()
        {
            // The base list is extended rather than replaced, so processes the base handler knows
            // stay registered next to this one.
            var l_roHandledProcesses = base.GetProcesses();

            l_roHandledProcesses.Add(new ProcessInfo("EntityDataExportProcess", null));
            
            return l_roHandledProcesses;
        }

        public override void ExecuteProcess(Process p_oProcess, ProcessOutput p_oProcessOutput)
        {
            // This name must match the one registered in GetProcesses for the dispatch to reach
            // the export.
            if (p_oProcess.ProcessDefinitionName == "EntityDataExportProcess")
            {
                var l_roEntityItems =
                      (List<EntityItem>) EntityItem.RetrieveFromProcess(p_oProcess);

                // With no entity items, nothing is written and no result is set on the output.
                if (l_roEntityItems.Count > 0)
                {
                    var l_roEntityList = l_roEntityItems.Select(l_oEntityItem => EntityKey.FromName(l_oEntityItem.GetEntityName())).Distinct().ToList();

                    // Aggregate keeps the left key when f.IsInHierarchy(s, true) holds, else the
                    // right. For [A, B, C] it compares A with B, then the survivor with C. The
                    // count check above keeps Aggregate from running on an empty list.
                    var l_oMainEntity = l_roEntityList.Aggregate((f, s) => f.IsInHierarchy(s, true) ? f : s);

                    // The order of this list fixes the column order of the select list built below
                    // and the value positions read back from each row.
                    var l_roRecords = l_roEntityList.SelectMany(e => e.Records).Distinct().Where(r => !r.IsExpression() && r.IsDefault() && EntityRecord.IsExportableType(r.Type)).ToList();

                    // Each item's field value becomes a column of the ResultTable used as the In
                    // list for the main entity's key filter.
                    Condition[] l_roColumns = l_roEntityItems.Select(i => new ExportColumn(i.Field.Value)).ToArray();

                    var l_oColumnTable = new ResultTable(l_roColumns);

                    var l_oRequest = new ExportRequest(l_oMainEntity.Name,
                                                       new FilterCondition(new KeyCondition(l_oMainEntity.KeyRecord.Name),
                                                                           l_oColumnTable,
                                                                           ConditionOperator.In));

                    var l_oResultTable = new ResultTable();
                    // The entity id goes first, so each row's value 0 is the id and record i is
                    // read from index i + 1.
                    l_oResultTable.Add(ExportFieldNames.EntityId);

                    foreach (var l_oRecord in l_roRecords)
                    {
                        Condition l_oCondition;
                        // Records of the main entity are addressed by name alone; records of other
                        // entities are paired with their entity name.
                        if (l_oRecord.Entity == l_oMainEntity)
                            l_oCondition = new KeyCondition(l_oRecord.Name);
                        else
                            l_oCondition = new CompositeCondition(new Condition[] { new ValueCondition(l_oRecord.Entity.Name), new KeyCondition(l_oRecord.Name) });

                        var l_oEntityBase = l_oRecord as EntityBase;
                        // Records referencing VCLib.BASE_USERS (ordinal match) are extended with
                        // UserNodes.Link and UserNameNodes.FullName.
                        if (l_oEntityBase != null && string.Equals("VCLib.BASE_USERS", l_oEntityBase.ReferencedEntity.Name, StringComparison.Ordinal))
                            l_oCondition = new CompositeCondition(new Condition[] { l_oCondition, UserNodes.Link, UserNameNodes.FullName });

                        l_oResultTable.Add(l_oCondition);
                    }

                    // The select list is assigned only after the loop, so it holds the id column
                    // and every record column.
                    l_oRequest.Field = l_oResultTable;

                    using (var l_oExportReader = new ExportDataReader(l_oRequest))
                    using (var l_oMemoryStream = new MemoryStream())
                    {
                        var l_oSettinsg = new XmlWriterSettings();
                        l_oSettinsg.Encoding = Encoding.UTF8;
                        l_oSettinsg.Indent = true;

                        // The writer sits inside the stream's using block and is disposed before
                        // ToArray runs, so the written XML has been flushed by then.
                        using (XmlWriter l_XmlWriter = XmlWriter.Create(l_oMemoryStream, l_oSettinsg))
                        {
                            l_XmlWriter.WriteStartElement("EntityDataLoad");

                            using (IDataReader l_oDataReader = l_oExportReader.ExecuteReader())
                            {
                                while (l_oDataReader.Read())
                                {
                                    // One slot for the id plus one per record; with 3 records the
                                    // array holds 4 values.
                                    var l_roData = new Object[l_roRecords.Count + 1];
                                    l_oDataReader.GetValues(l_roData);

                                    // The id column is cast to int and resolved to an entity key
                                    // whose name becomes the row's element name.
                                    var l_oEntity = EntityKey.FromId((int)l_roData[0]);
                                    l_XmlWriter.WriteStartElement(l_oEntity.Name);

                                    for (int l_nItem = 0; l_nItem < l_roRecords.Count; l_nItem++)
                                    {
                                        var l_oRecord = l_roRecords[l_nItem];
                                        // Null values are skipped, as are records whose entity is
                                        // outside the row entity's hierarchy, so each element
                                        // carries only its own entity's attributes.
                                        if (l_roData[l_nItem + 1] is DBNull || !l_oRecord.Entity.IsInHierarchy(l_oEntity, false))
                                            continue;
                                        object l_oValue = l_roData[l_nItem + 1];
                                        var l_oEntityBase = l_oRecord as EntityBase;
                                        // Values referencing VCLib.ENTITIES are written as the
                                        // entity's name instead of its id.
                                        if (l_oEntityBase != null && l_oEntityBase.ReferencedEntity.Name == "VCLib.ENTITIES")
                                            l_oValue = EntityKey.FromId(l_oValue).Name;
                                        else
                                        {
                                            var l_oFieldInfo = l_oRecord as EntityFieldInfo;
                                            // DateTime fields are written as year, month and day
                                            // digits only, dropping the time of day.
                                            if (l_oFieldInfo != null && l_oFieldInfo.DataType == DataType.DateTime)
                                                l_oValue = ((DateTime)l_oValue).ToString(@"yyyyMMdd");
                                        }

                                        // String.Format with "{0}" turns any remaining value into
                                        // its string form for the attribute.
                                        l_XmlWriter.WriteAttributeString(l_oRecord.Name, String.Format("{0}", l_oValue));    
                                    }

                                    l_XmlWriter.WriteEndElement();
                                }
                            }

                            // Closes the EntityDataLoad root opened before the rows were read.
                            l_XmlWriter.WriteEndElement();
                        }

                        p_oProcessOutput.SetResult(p_oProcess, l_oMemoryStream.ToArray());
                    }
                }
            }
            else
            {
                base.ExecuteProcess(p_oProcess, p_oProcessOutput);
            }
        }

        #endregion
    }
    #endregion
}
