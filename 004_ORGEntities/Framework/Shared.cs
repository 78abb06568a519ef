using System;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;

namespace Shared
{
    // The ORG files' static holder calls: each stands for the instance call it forwards to.

    public static class InstanceHolderOne
    {
        public static FieldCollection GetFields(DataRecord entity) => entity.Fields;
        public static FieldCollection GetValues(DataRecord entity) => entity.Fields;
    }

    public static class SingletonHolder
    {
        public static FieldValue GetField(FieldCollection fields, string name) => fields[name];
        public static FieldValue GetItem(FieldCollection fields, string name) => fields[name];
    }

    public static class InstanceHolderSix
    {
        public static object GetReference(FieldValue field) => field.Value;
        public static object GetValue(FieldValue field) => field.Value;
        public static object GetEntity(FieldValue field) => field.Value;
    }

    public static class InstanceHolderTwo
    {
        public static void SetReference(FieldValue field, object value) => field.Value = value;
        public static void SetValue(FieldValue field, object value) => field.Value = value;
        public static void SetEntity(FieldValue field, object value) => field.Value = value;
    }

    public static class InstanceHolderThree
    {
        public static string GetDataName(DataRecord entity) => entity.DataName;
    }

    public static class InstanceHolderFour
    {
        public static void AfterLoadAttributes(DataRecord entity) => entity.AfterLoadAttributes();
    }

    public static class InstanceHolderFive
    {
        public static void Register(ManagerEntity registry, string dataName, Type type) => registry.Register(dataName, type);
    }

    public static class TypeHandleHolder
    {
        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }

    public static class CacheHolder
    {
        public static RecordEvent GetAfterLoadAttributesEvent(DataRecord entity) => entity.AfterLoadAttributesEvent;
        public static RecordEvent GetBeforeLoadRolesEvent(DataRecord entity) => entity.BeforeLoadRolesEvent;
    }

    public static class FieldHolder
    {
        public static void SetExecuted(RecordEvent recordEvent, bool executed) => recordEvent.Executed = executed;
    }
}
