using System;
using System.Collections.Generic;
using System.Linq;

namespace VCLib.Entities
{
    /// <summary>What visits the records of a tree; the kind of visitor tells a record what to add to the result.</summary>
    public class Visitor
    {
    }

    /// <summary>The visitor of a save (and of the checks on save): records add the fields and paths their checks need.</summary>
    public class SettingEntity : Visitor
    {
        /// <summary>The form the record is saved from, if any.</summary>
        public string FormName { get; set; }
    }

    /// <summary>The visitor of a linked copy: records add the links the copy must carry.</summary>
    public class LinkingVisitor : Visitor
    {
    }

    /// <summary>What a record asks of a visitor: fields and paths to load, and its child collections' results.</summary>
    public class VisitResult
    {
        public VisitResult(DataRecord record)
        {
            DataName = record?.DataName;
        }

        public string DataName { get; }
        public List<FieldKey> RequiredFields { get; } = new List<FieldKey>();
        public List<FieldPath> RequiredPaths { get; } = new List<FieldPath>();
        public Dictionary<string, List<VisitResult>> Children { get; } = new Dictionary<string, List<VisitResult>>();

        public void AddRequiredField(FieldKey key)
        {
            if (!RequiredFields.Contains(key))
                RequiredFields.Add(key);
        }

        public void AddRequiredPath(FieldPath path)
        {
            RequiredPaths.Add(path);
        }

        /// <summary>The results for the records of a child collection.</summary>
        public List<VisitResult> Get(FieldKey collection)
        {
            List<VisitResult> list;
            if (!Children.TryGetValue(collection.Name, out list))
                Children[collection.Name] = list = new List<VisitResult>();
            return list;
        }

        /// <summary>The result of the visitor for a record of the DataName.</summary>
        public static VisitResult ForTable(string dataName, Visitor visitor)
        {
            return ObjectDefinition.Get(dataName).CreateNew().ValidateForSave(visitor);
        }
    }

    /// <summary>An error of a check, on a field of a record.</summary>
    public class FieldError
    {
        public FieldError(DataRecord record, string fieldName, string message)
        {
            Record = record;
            FieldName = fieldName;
            Message = message;
        }

        public DataRecord Record { get; }
        public string FieldName { get; }
        public string Message { get; }
        public override string ToString() => FieldName + ": " + Message;
    }

    /// <summary>The result of the checks of records: the errors, each set on the field it names.</summary>
    public class LinkResult
    {
        public const string RequiredMessage = "Обязательное поле";

        public List<FieldError> Errors { get; } = new List<FieldError>();
        /// <summary>The fields the checks are about.</summary>
        public List<FieldError> Targets { get; } = new List<FieldError>();
        public int ErrorCount => Errors.Count;

        public void AddError(DataRecord record, FieldKey key, string message)
        {
            Errors.Add(new FieldError(record, key.Name, message));
            FieldValue f = record.Fields[key.Name];
            f.Error = f.Error == null ? message : f.Error + Environment.NewLine + message;
        }

        public void AddTarget(DataRecord record, string fieldName)
        {
            Targets.Add(new FieldError(record, fieldName, null));
        }

        public override string ToString() => string.Join(Environment.NewLine, Errors.Select(e => e.ToString()));
    }
}
