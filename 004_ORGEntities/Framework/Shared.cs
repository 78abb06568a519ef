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
        public static object GetValue(FieldValue field) => field.Value;
        public static object GetEntity(FieldValue field) => field.Value;
    }

    public static class InstanceHolderTwo
    {
        public static void SetValue(FieldValue field, object value) => field.Value = value;
    }

    public static class InstanceHolderThree
    {
        public static string GetDataName(DataRecord entity) => entity.DataName;
    }

    public static class TypeHandleHolder
    {
        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
