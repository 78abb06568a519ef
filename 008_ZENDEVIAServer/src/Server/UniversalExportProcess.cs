/*
 * Builds an XML export of stored records for the process named "UniversalExportProcess" and sets
 * the bytes as the process result; any other process name goes to the base handler. The export
 * columns carried by the process decide which entities are involved, which single base entity is
 * chosen from them, and which attributes are selected. One query is built from field, joined-table
 * and sub-query nodes in attribute order. Each returned row becomes one XML element named after
 * that row's entity. The read loop relies on this order: slot 0 of a row holds the type id, and
 * attribute i sits at slot i + 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Process = VCLib.Common.Process;
using ProcessOutput = VCLib.Common.ProcessOutput;

namespace UniversalExport
{
	public sealed class UniversalExportProcess : ProcessFramework.ProcessHandlerBase
	{

		/// <summary>
		/// Adds this handler's process name to the list from the base class, so it is listed
		/// alongside the inherited processes.
		/// </summary>
		public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses ()
		{
			var descriptors = base.GetProcesses ();
			descriptors.Add (new Entries.ProcessDescriptor ("UniversalExportProcess", null));
			return descriptors;
		}

		public override void ExecuteProcess (Process process, ProcessOutput output)
		{
			if (Holders.StaticHolder045.AreEqual (Holders.SlotHolder071.GetName (process), "UniversalExportProcess")) {
				var columns = (List<ExportColumn>)Holders.SlotHolder055.GetData (process);
				// With no columns, nothing is written and no result is set.
				if (columns.Count > 0) {
					List<EntityInfo> entities = columns.Select (h => Holders.SelfHolder024.GetEntity (h.GetEntityReference ())).Distinct ().ToList ();
					// Each fold step keeps the left entity if IsDerivedFrom(a, b, true) holds, and
					// the right one otherwise. For [A, B] where A is not derived from B, B is
					// kept. Aggregate would throw on an empty list, but the count check above
					// prevents that.
					var baseEntity = entities.Aggregate ((a, b) => Holders.StaticHolder004.IsDerivedFrom (a, b, true) ? a : b);
					// Keeps only attributes that are not hidden, are stored, and have an
					// exportable value type. Attributes are not deduplicated across entities.
					var attributes = entities.SelectMany (h => Holders.SelfHolder019.GetAttributes (h)).Where (h => !Holders.SlotHolder092.IsHidden (h) && Holders.SlotHolder092.IsStored (h) && Holders.StaticHolder121.IsExportableType (Holders.SelfHolder056.GetValueType (h))).ToList ();
					QueryNode[] keys = columns.Select (h => new BooleanConstant (Holders.SelfHolder110.ToValue (h.Id))).ToArray ();
					var keyList = new NodeList (keys);
					// Limits rows to those whose base-entity key column is in the list built from
					// the column ids.
					var condition = new TableCondition (Holders.SelfHolder139.GetName (baseEntity), new ConstantNode (new FieldNode (Holders.StaticHolder142.GetColumnName (Holders.SelfHolder033.GetKeyAttribute (baseEntity))), keyList, ConditionOperator.In));
					var selectList = new NodeList ();
					// The type-id field goes first so that row[0] can be mapped to an entity for
					// each row.
					Holders.StaticHolder063.Add (selectList, ProcessItem.TypeIdField);
					foreach (var attribute in attributes) {
						QueryNode node;
						// Attributes owned by the base entity are selected as plain columns. All
						// others are qualified with their owner's table.
						if (Holders.SelfHolder118.GetOwner (attribute) == baseEntity) {
							node = new FieldNode (Holders.StaticHolder142.GetColumnName (attribute));
						} else {
							node = new ParameterSet (new QueryNode [] {
								new TableNode (Holders.SelfHolder139.GetName (Holders.SelfHolder118.GetOwner (attribute))),
								new FieldNode (Holders.StaticHolder142.GetColumnName (attribute))
							});
						}
						if (attribute is ReferenceAttribute reference) {
							// A reference to the dictionary entity is replaced by a nested
							// sub-query that selects the name as text, coalesced to an empty
							// string when it is missing.
							if (Holders.SelfHolder050.Matches ("ORG.DICT_BASE", Holders.SelfHolder139.GetName (Holders.StaticHolder140.GetTargetEntity (reference)), false)) {
								SubQueryNode outer = new SubQueryNode ();
								var inner = new SubQueryNode ();
								Holders.StaticHolder027.SetSource (inner, new ParameterSet (new QueryNode [] {
									node,
									DictionaryNodes.Link
								}));
								Holders.StaticHolder027.SetSelect (inner, new ParameterSet (new QueryNode [] {
									node,
									DictionaryNodes.Id
								}));
								inner.Mode = SubQueryMode.Default;
								Holders.StaticHolder027.SetSource (outer, inner);
								Holders.StaticHolder027.SetSelect (outer, new CoalesceNode (new CastNode (new ParameterSet (new QueryNode [] {
									node,
									DictionaryNodes.Name
								}), GEst.Common.DataType.Text), new BooleanConstant ("")));
								outer.Mode = SubQueryMode.Default;
								node = outer;
							} else if (Holders.SelfHolder050.Matches ("VCLib.BASE_USERS", Holders.SelfHolder139.GetName (Holders.StaticHolder140.GetTargetEntity (reference)), false)) {
								node = new ParameterSet (new QueryNode [] {
									node,
									UserNodes.Link,
									UserNameNodes.FullName
								});
							}
						}
						Holders.StaticHolder063.Add (selectList, node);
					}
					condition.Columns = selectList;
					using (var command = new QueryCommand (condition)) {
						using (var stream = new MemoryStream ()) {
							var settings = new XmlWriterSettings ();
							Holders.SelfHolder036.SetEncoding (settings, Holders.StaticHolder018.GetEncoding ());
							Holders.StaticHolder143.SetIndent (settings, true);
							using (var writer = Holders.SlotHolder053.CreateWriter (stream, settings)) {
								Holders.SlotHolder098.WriteStartElement (writer, "EntityDataLoad");
								using (var reader = Holders.SelfHolder101.ExecuteReader (command)) {
									while (Holders.SelfHolder086.Read (reader)) {
										// The row has one extra slot for the type id, so 3
										// attributes give 4 slots.
										var row = new object [attributes.Count + 1];
										Holders.SelfHolder142.GetValues (reader, row);
										var entity = Holders.SlotHolder076.GetEntityById ((int)row [0]);
										Holders.SlotHolder098.WriteStartElement (writer, Holders.SelfHolder139.GetName (entity));
										for (int i = 0; i < attributes.Count; i++) {
											var attribute = attributes [i];
											// Skips null values and attributes whose owner fails
											// IsDerivedFrom against the row's entity, so the row's
											// element leaves those attributes out.
											if (!(row [i + 1] is DBNull) && Holders.StaticHolder004.IsDerivedFrom (Holders.SelfHolder118.GetOwner (attribute), entity, false)) {
												var value = row [i + 1];
												// A reference to the entities table holds an id,
												// which is written out as that entity's name.
												if (attribute is ReferenceAttribute reference && Holders.StaticHolder045.AreEqual (Holders.SelfHolder139.GetName (Holders.StaticHolder140.GetTargetEntity (reference)), "VCLib.ENTITIES")) {
													value = Holders.SelfHolder139.GetName (Holders.SlotHolder076.GetEntityById ((int)value));
												} else if (attribute is ValueAttribute valueAttribute && Holders.SelfHolder131.GetDataType (valueAttribute) == GEst.Common.DataType.Date) {
													// Dates are written as yyyyMMdd: eight digits with
													// no separators.
													value = ((DateTime)value).ToString ("yyyyMMdd");
												}
												Holders.StaticHolder079.WriteAttributeString (writer, Holders.StaticHolder142.GetColumnName (attribute), Holders.StaticHolder152.Format ("{0}", value));
											}
										}
										Holders.StaticHolder037.WriteEndElement (writer);
									}
								}
								// Closes the EntityDataLoad root element after all rows are
								// written.
								Holders.StaticHolder037.WriteEndElement (writer);
							}
							// The stream is read only after the writer's using block ends, because
							// disposing the writer flushes any buffered output into it.
							Holders.SelfHolder095.SetResult (output, process, Holders.SlotHolder118.ToArray (stream));
						}
					}
				}
			} else {
				// Any other process name is passed on to the base handler.
				base.ExecuteProcess (process, output);
			}
		}
	}
}
