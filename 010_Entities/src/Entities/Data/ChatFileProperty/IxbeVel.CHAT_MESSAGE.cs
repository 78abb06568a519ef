using System;
using VCLib.Entities;
using VCLib.Common;
using App.Core;
using ChatDataMessages;
using DataContexts;
using DataEntities;
using EntityRecords;
using ObjectDefinitions;
using PropertyNames;

namespace ChatFiles
{
    /// <summary>
    /// Представляет класс, описывающий объект данных Файл чата
    /// </summary>
    [Serializable()]
    public class ChatFile : DataEntity
    {
        /// <summary>
        /// Представляет конструктор, вызываемый объектом конфигурации данных
        /// для создания нового экземпляра
        /// </summary>
        public ChatFile()
            : base("IxbeVel.CHAT_FILE")
        {
        }

        /// <summary>
        /// Конструктор с указанным именем данных
        /// </summary>
        protected ChatFile(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Представляет конструктор, вызываемый объектом конфигурации данных
        /// для создания нового экземпляра, соответствующего объекту с указанными данными
        /// </summary>
        protected ChatFile(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        // Этот конструктор требуется для сериализации
        /// <summary>
        /// Применяется при сериализации объекта
        /// </summary>
        protected ChatFile(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Возвращает объект соответствующего типа, полученный с помощью указанного объекта конфигурации данных
        /// и заданного значения 
        /// </summary>
        /// <param name="od">Объект конфигурации данных</param>
        /// <param name="apartment">Конфигурация данных</param>
        /// <param name="pkValue">Значение, которое ограничивает выборку данных в базе, - 
        /// Первичный ключ объекта данных</param>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new ChatFile(od, apartment, pkValue);
        }

        /// <summary>
        /// Возвращает новый объект соответствующего типа
        /// </summary>
        protected override EntityRecord CreateCopy()
        {
            return new ChatFile(HolderH.GetDataName(this));
        }

        /// <summary>
        /// Сообщение с данными
        /// </summary>
        public ChatDataMessage DataMessage
        {
            get
            {
                return (ChatDataMessage)ObjectConverter.GetSingle(HolderJ.GetAssociation(HolderI.GetDescriptor(this), "ChatDataMessage"));
            }
            set
            {
                HolderL.SetSingle(HolderJ.GetAssociation(HolderI.GetDescriptor(this), "ChatDataMessage"), value);
            }
        }

        /// <summary>
        /// Имя свойства сообщения с данными
        /// </summary>
        public static readonly PropertyName DataMessageKey = new PropertyName("ChatDataMessage");

        // The two columns the chat handler reads with a data message's file: its key and its name.
        public GuidData ChatFileId => (GuidData)HolderJ.GetField(HolderI.GetFields(this), "ChatFileID");
        public StringData FileName => (StringData)HolderJ.GetField(HolderI.GetFields(this), "FileName");
        public static readonly PropertyName ChatFileIdKey = new PropertyName("ChatFileID");
        public static readonly PropertyName FileNameKey = new PropertyName("FileName");
    }
}
