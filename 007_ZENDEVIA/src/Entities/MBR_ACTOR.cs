using System;
using VCLib.Entities;
using System.Runtime.Serialization;
using Documents;
using ActorRegistryModel;
using App.Support;

namespace Zendevia.Actors
{
    /// <summary>
    /// 消息请求Actor
    /// </summary>
    [Serializable]
    public class ActorApplication : Document
    {
        /// <summary>
        /// Initial Data Object.
        /// </summary>
        public ActorApplication() : base("ZENDEVIA.ACTOR_APPLICATION") { }
        /// <summary>
        /// Initial Base Type Obejct. / 初始化基础类型对象.
        /// </summary>
        /// <param name="DataName">Data Object Name. / 对象名称.</param>
        protected ActorApplication(string DataName) : base(DataName) { }
        /// <summary>
        /// Initial design value / 初始化对象.
        /// </summary>
        /// <param name="od">Outer Data Context. / 容器上下文.</param>
        /// <param name="apartment">Entity apartment. / 对象容器.</param>
        /// <param name="pkValue">Primary Key. / 主键.</param>
        protected ActorApplication(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue) { }

        /// <summary>
        /// Serializable Data Object
        /// </summary>
        /// <param name="info">Serializable Info / 序列化信息.</param>
        /// <param name="context">Serializable Context. / 序列化上下饿.</param>
        protected ActorApplication(SerializationInfo info, StreamingContext context) : base(info, context) { }

        protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object by)
        {
            return new ActorApplication(od, apartment, by);
        }
        protected override DataRecord CreateCopy()
        {
            return new ActorApplication(Wrapper.GetDataName(this));
        }

        /// <summary>
        /// Object Column - Date. / 对象项 - Date.
        /// </summary>
        /// <remarks>
        /// Object item "Date" summary. / 对象项 "Date" 内容.
        /// </remarks>
        public static readonly FieldKey DateKey = new FieldKey("Date");

        /// <summary>
        /// Object Column - ActorRegistry. / 对象项 - ActorRegistry.
        /// </summary>
        /// <remarks>
        /// Object item "ActorRegistry" summary. / 对象项 "ActorRegistry" 内容.
        /// </remarks>
        public static readonly FieldKey ActorRegistryKey = new FieldKey("ActorRegistry");

        /// <summary>
        /// Object Column - Actor. / 对象项 - Actor.
        /// </summary>
        /// <remarks>
        /// Object item "Actor" summary. / 对象项 "Actor" 内容.
        /// </remarks>
        public static readonly FieldKey ActorKey = new FieldKey("Actor");

        /// <summary>
        /// Object Column - Date. / 对象项 - Date.
        /// </summary>
        /// <remarks>
        /// Object item "Date" summary. / 对象项 "Date" 内容.
        /// </remarks>
        public DateTimeValue Date
        {
            get { return (DateTimeValue)Registry.GetField(Dispatcher.GetData(this), "Date"); }
        }

        /// <summary>
        /// Object Column - ActorRegistry. / 对象项 - ActorRegistry.
        /// </summary>
        /// <remarks>
        /// Object item "ActorRegistry" summary. / 对象项 "ActorRegistry" 内容.
        /// </remarks>
        public ActorRegistry2 ActorRegistry
        {
            get { return (ActorRegistry2)Finder.GetValue(Registry.GetField(Dispatcher.GetData(this), "ActorRegistry")); }
            set { Recorder.SetValue(Registry.GetField(Dispatcher.GetData(this), "ActorRegistry"), value); }
        }

        /// <summary>
        /// Object Column - Actor. / 对象项 - Actor.
        /// </summary>
        /// <remarks>
        /// Object item "Actor" summary. / 对象项 "Actor" 内容.
        /// </remarks>
        public ActorValue Actor
        {
            get { return (ActorValue)Finder.GetValue(Registry.GetField(Dispatcher.GetData(this), "Actor")); }
            set { Recorder.SetValue(Registry.GetField(Dispatcher.GetData(this), "Actor"), value); }
        }
    }
}
