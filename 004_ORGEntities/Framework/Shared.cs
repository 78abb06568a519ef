using System;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;

namespace Shared
{
    // The ORG files' static holder calls (readable and hash names): each stands for the instance call it forwards to.

    public static class InstanceHolderOne
    {
        public static FieldCollection fb0b6cabcbad84c61806f4d5d1f56435e(DataRecord entity) => entity.Fields;
        public static FieldCollection GetFields(DataRecord entity) => entity.Fields;
        public static FieldCollection GetValues(DataRecord entity) => entity.Fields;
    }

    public static class SingletonHolder
    {
        public static FieldValue ffd80e0fe88c84fca932cda9925421d86(FieldCollection fields, string name) => fields[name];
        public static FieldValue GetField(FieldCollection fields, string name) => fields[name];
        public static FieldValue GetItem(FieldCollection fields, string name) => fields[name];
    }

    public static class InstanceHolderSix
    {
        public static object fe712faf570cd4338a017fa6763b46d28(FieldValue field) => field.Value;
        public static object GetReference(FieldValue field) => field.Value;
        public static object GetValue(FieldValue field) => field.Value;
        public static object GetEntity(FieldValue field) => field.Value;
    }

    public static class InstanceHolderTwo
    {
        public static void f716fa1611f444e619b11293146fd64cb(FieldValue field, object value) => field.Value = value;
        public static void SetReference(FieldValue field, object value) => field.Value = value;
        public static void SetValue(FieldValue field, object value) => field.Value = value;
        public static void SetEntity(FieldValue field, object value) => field.Value = value;
    }

    public static class InstanceHolderThree
    {
        public static string fc858d771939d407ea6df8080bfd1cdcd(DataRecord entity) => entity.DataName;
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
