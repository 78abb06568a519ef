/*
 * Models one table column and converts it to and from a Column XML element. Most of the column's
 * state lives in the attributes dictionary: typed properties such as ColumnType, IsNullable and
 * Length read and write fixed keys in it, and extra XML attributes are kept there too. FromXmlNode
 * reads the known XML attributes into their properties, parses DefaultConstraint children, and
 * then copies every other attribute through LoadAttributes. ToXml writes the known values under
 * their XML names and then appends the remaining extras. The Level-taking constructor decides how
 * much of the column is filled and can mark it as a row-version column, which ToXml reduces to its
 * name and extra attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using VCLib.Expressions;
using Levels;
using Metadata.Core;
using Schema.Constraints2;

namespace ColumnSchema
{
    public class ColumnDefinition : SchemaObject
    {
        /// <summary>
        /// Keyed store behind the typed properties below. The Dictionary compares keys
        /// case-sensitively, while the exclusion checks in LoadAttributes and ToXml ignore case.
        /// </summary>
        public Dictionary<string, string> attributes;
        public int Ordinal;
        /// <summary>
        /// Parsed from DefaultConstraint child nodes and written by ToXml as a child element; it is
        /// separate from the DefaultValue string attribute.
        /// </summary>
        public DefaultConstraint Default;
        /// <summary>
        /// Set only by the Level constructor for Level.Highest. It is never read from or written to
        /// XML, so a column built by FromXmlNode is never a row-version column.
        /// </summary>
        private bool IsRowVersion = false;

        /// <summary>
        /// FromXmlNode uses this constructor; the dictionary must exist before any property setter
        /// runs, because every setter writes into it.
        /// </summary>
        public ColumnDefinition()
        {
            attributes = new Dictionary<string, string>();
        }

        public ColumnDefinition(string columnName, string columnType, bool isNullable, string comment, bool isIdentity = false)
        {
            attributes = new Dictionary<string, string>();
            Name2 = columnName;
            ColumnType = columnType;
            IsNullable = isNullable;
            Comment = comment;
            IsIdentity = isIdentity;
        }

        /// <summary>
        /// Highest marks a row-version column and leaves type, nullability, comment and identity
        /// unset, so their getters return null or false. The default value and High fill the column
        /// as the plain constructor does. Low also gives non-nullable columns a DefaultValue. Any
        /// other level sets only the name.
        /// </summary>
        public ColumnDefinition(string columnName, string columnType, bool isNullable, string comment, Level updType, bool isIdentity = false)
        {
            attributes = new Dictionary<string, string>();
            Name2 = columnName;
            if (updType == Level.Highest)
            {
                IsRowVersion = true;
                return;
            }
            else if (updType == default(Level) || updType == Level.High)
            {
                ColumnType = columnType;
                IsNullable = isNullable;
                Comment = comment;
                IsIdentity = isIdentity;
                return;
            }
            else if (updType == Level.Low)
            {
                ColumnType = columnType;
                IsNullable = isNullable;
                Comment = comment;
                IsIdentity = isIdentity;

                // Only non-nullable columns get a default. The switch matches columnType exactly,
                // so "Int" falls to the default branch. For example, ("Qty", "int", false, null,
                // Level.Low) stores DefaultValue "0", and ("Code", "nvarchar", false, null,
                // Level.Low) stores the empty string.
                if (!isNullable)
                {
                    switch (columnType)
                    {
                        case "date":
                        case "datetime":
                            DefaultValue = "19000101";
                            break;
                        case "int":
                        case "bigint":
                        case "byte":
                        case "decimal":
                        case "float":
                        case "money":
                        case "bool":
                        case "boolean":
                            DefaultValue = "0";
                            break;
                        case "binary":
                        case "char":
                        case "text":
                        case "varchar":
                        case "string":
                        case "variant":
                            DefaultValue = "";
                            break;
                        case "guid":
                        case "GUID":
                            DefaultValue = Guid.Empty.ToString();
                            break;
                        default:
                            DefaultValue = "";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies each XML attribute into attributes, overwriting an existing key, except the names
        /// FromXmlNode reads itself. The check ignores case, so "isnullable" is skipped too. A
        /// copied key keeps its XML spelling: MaxLen="10" becomes attributes["MaxLen"].
        /// </summary>
        public void LoadAttributes(XmlNode node)
        {
            foreach (XmlAttribute item in node.Attributes)
                if (!Str.EqualIgnoreCase(item.Name, "Name") && !Str.EqualIgnoreCase(item.Name, "Index") && !Str.EqualIgnoreCase(item.Name, "Type") &&
                    !Str.EqualIgnoreCase(item.Name, "ColumnType") && !Str.EqualIgnoreCase(item.Name, "isNullable") && !Str.EqualIgnoreCase(item.Name, "Length") &&
                    !Str.EqualIgnoreCase(item.Name, "Precision") && !Str.EqualIgnoreCase(item.Name, "Scale") && !Str.EqualIgnoreCase(item.Name, "Description") && !Str.EqualIgnoreCase(item.Name, "Comment") && !Str.EqualIgnoreCase(item.Name, "Required") &&
                    !Str.EqualIgnoreCase(item.Name, "Identity"))
                    attributes[item.Name] = item.Value;
        }

        /// <summary>
        /// Load column from xml node , also check for DefaultConstraints on the column 
        /// </summary>
        public static ColumnDefinition FromXmlNode(XmlNode node)
        {
            // Returns null instead of throwing when the node is missing or its name is not Column
            // in any casing.
            if (node == null || !Str.EqualIgnoreCase(node.Name, "Column"))
                return null;

            ColumnDefinition column = new ColumnDefinition();
            column.Name2 = Xml.GetAttribute(node, "Name");
            column.ColumnType = Xml.GetAttribute(node, "Type");
            column.Length = Xml.GetAttribute(node, "Length");
            // Precision and Scale go straight into the dictionary, so their keys exist even when
            // the XML lacks them, holding whatever Xml.GetAttribute returned.
            column.attributes["Precision"] = Xml.GetAttribute(node, "Precision");
            column.attributes["Scale"] = Xml.GetAttribute(node, "Scale");
            // IsNullable and Identity are set only for a non-empty attribute, and only a value
            // that Conv.Int turns into 1 makes them true. When the attribute is absent, the key is
            // never written and the getter reports false.
            string str_isNull = Xml.GetAttribute(node, "IsNullable");
            if (str_isNull != null && str_isNull.Length > 0)
                column.IsNullable = Conv.Int(str_isNull) == 1;
            str_isNull = Xml.GetAttribute(node, "Identity");
            if (str_isNull != null && str_isNull.Length > 0)
                column.IsIdentity = Conv.Int(str_isNull) == 1;
            str_isNull = Xml.GetAttribute(node, "Comment");
            if (str_isNull != null && str_isNull.Length > 0)
                column.Comment = str_isNull;

            // Each DefaultConstraint child overwrites Default, so when there are several children
            // only the last one is kept.
            foreach (XmlNode item in node.Nodes("DefaultConstraint"))
            {
                column.Default = DefaultConstraint.ParseDefaultConstraint(item);
            }
            // Runs last, so the excluded known names keep the values set above while every other
            // attribute is copied in.
            column.LoadAttributes(node);          //do the collection of all attributes
            return column;
        }

        public override string GetElementName()
        {
            return "Column";
        }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode curr_node = doc.Node("Column");
            // Square brackets are stripped, so "[Order Id]" is written as "Order Id". Name2 must
            // not be null here.
            curr_node.Attr("Name", Name2.Replace("[", "").Replace("]", ""));

            // A row-version column skips type, size, nullability, identity, comment and default
            // constraint, leaving only Name and the extra attributes.
            if (!IsRowVersion)
            {
                curr_node.Attr("Type", ColumnType);
                if (Length != null)
                    curr_node.Attr("Length", Length);
                if (Precision != null)
                    curr_node.Attr("Precision", Precision);
                if (Scale != null)
                    curr_node.Attr("Scale", Scale);
                curr_node.Attr("IsNullable", IsNullable ? 1 : 0);
                // Identity is written only when true; FromXmlNode reads a missing Identity as
                // false.
                if (IsIdentity)
                    curr_node.Attr("Identity", IsIdentity ? 1 : 0);
                curr_node.Attr("Comment", Comment);

                if (Default != null)
                    curr_node.AddNode(Default.ToXml(doc));
            }

            // Uses the same case-insensitive exclusion list as LoadAttributes, so known keys are
            // not written twice. Keys outside the list, such as DefaultValue, go out as plain
            // attributes and come back through LoadAttributes.
            foreach (KeyValuePair<string, string> item in attributes)
                if (!Str.EqualIgnoreCase(item.Key, "Name") && !Str.EqualIgnoreCase(item.Key, "Index") && !Str.EqualIgnoreCase(item.Key, "Type") &&
                    !Str.EqualIgnoreCase(item.Key, "ColumnType") && !Str.EqualIgnoreCase(item.Key, "isNullable") && !Str.EqualIgnoreCase(item.Key, "Length") &&
                    !Str.EqualIgnoreCase(item.Key, "Precision") && !Str.EqualIgnoreCase(item.Key, "Scale") && !Str.EqualIgnoreCase(item.Key, "Description") && !Str.EqualIgnoreCase(item.Key, "Comment") && !Str.EqualIgnoreCase(item.Key, "Required") &&
                    !Str.EqualIgnoreCase(item.Key, "Identity"))
                    curr_node.Attr(item.Key, item.Value);

            return curr_node;
        }

        /// <summary>
        /// Matches attr against Name2 only; type and other attributes play no part.
        /// </summary>
        public bool HasName(string attr)
        {
            return Str.Equal(Name2, attr);
        }

        /// <summary>
        /// obj must be a non-null ColumnDefinition: another type throws InvalidCastException on the
        /// cast, and null throws when col is read. Only name, type, nullability and identity are
        /// compared, so columns that differ in Length, Precision, Scale, Comment or Default still
        /// match. Type strings are compared case-sensitively with ==.
        /// </summary>
        public override bool MatchesSchemaObject(SchemaObject obj)
        {
            ColumnDefinition col = (ColumnDefinition)obj;

            return
                Name2 == col.Name2 &&
                ColumnType == col.ColumnType &&
                IsNullable == col.IsNullable &&
                IsIdentity == col.IsIdentity;
        }

        #region Attributes

        /// <summary>
        /// Stored under the key ColumnType but written to XML as Type; returns null when never set.
        /// </summary>
        public string ColumnType
        {
            get
            {
                return attributes.ContainsKey("ColumnType") ? attributes["ColumnType"] : null;
            }
            set
            {
                attributes["ColumnType"] = value;
            }
        }

        /// <summary>
        /// Stored as the text "1" or "0". A missing key, or stored text that Conv.Int does not turn
        /// into 1, reads as false.
        /// </summary>
        public bool IsNullable
        {
            get
            {
                return attributes.ContainsKey("IsNullable") && Conv.Int(attributes["IsNullable"]) == 1;
            }
            set
            {
                attributes["IsNullable"] = value ? 1.ToString() : 0.ToString();
            }
        }

        /// <summary>
        /// Length, Precision and Scale are plain strings that read back as null when the key is
        /// absent; ToXml writes each one only when it is non-null.
        /// </summary>
        public string Length
        {
            get
            {
                return attributes.ContainsKey("Length") ? attributes["Length"] : null;
            }
            set
            {
                attributes["Length"] = value;
            }
        }

        public string Precision
        {
            get
            {
                return attributes.ContainsKey("Precision") ? attributes["Precision"] : null;
            }
            set
            {
                attributes["Precision"] = value;
            }
        }

        public string Scale
        {
            get
            {
                return attributes.ContainsKey("Scale") ? attributes["Scale"] : null;
            }
            set
            {
                attributes["Scale"] = value;
            }
        }

        public string Comment
        {
            get
            {
                return attributes.ContainsKey("Comment") ? attributes["Comment"] : null;
            }
            set
            {
                attributes["Comment"] = value;
            }
        }

        /// <summary>
        /// Stored as "1" or "0" under the key Identity, which is also its XML attribute name.
        /// </summary>
        public bool IsIdentity
        {
            get
            {
                return attributes.ContainsKey("Identity") && Conv.Int(attributes["Identity"]) == 1;
            }
            set
            {
                attributes["Identity"] = value ? 1.ToString() : 0.ToString();
            }
        }

        /// <summary>
        /// Filled by the Low-level constructor for non-nullable columns. DefaultValue is on neither
        /// exclusion list, so it travels through XML as an ordinary extra attribute.
        /// </summary>
        public string DefaultValue
        {
            get
            {
                return attributes.ContainsKey("DefaultValue") ? attributes["DefaultValue"] : null;
            }
            set
            {
                attributes["DefaultValue"] = value;
            }
        }

        #endregion
    }
}
