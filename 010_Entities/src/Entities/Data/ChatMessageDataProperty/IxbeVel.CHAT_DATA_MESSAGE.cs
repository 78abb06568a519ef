using System;
using VCLib.Entities;
using VCLib.Common;
using App.Core;
using ChatFiles;
using DataContexts;
using EntityRecords;
using ObjectDefinitions;
using PropertyNames;

namespace ChatDataMessages
{
    /// <summary>
    /// Представляет класс, описывающий объект данных Сообщение с данными чата
    /// </summary>
    [Serializable()]
    public class ChatDataMessage : Chat.Messages.ChatMessage
    {
        /// <summary>
        /// Представляет конструктор, вызываемый объектом конфигурации данных
        /// для создания нового экземпляра
        /// </summary>
        public ChatDataMessage()
            : base("IxbeVel.CHAT_DATA_MESSAGE")
        {
        }

        /// <summary>
        /// Конструктор с указанным именем данных
        /// </summary>
        protected ChatDataMessage(string DataName)
            : base(DataName)
        {
        }

        /// <summary>
        /// Представляет конструктор, вызываемый объектом конфигурации данных
        /// для создания нового экземпляра, соответствующего объекту с указанными данными
        /// </summary>
        protected ChatDataMessage(ObjectDefinition od, DataContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        // Этот конструктор требуется для сериализации
        /// <summary>
        /// Применяется при сериализации объекта
        /// </summary>
        protected ChatDataMessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
            return new ChatDataMessage(od, apartment, pkValue);
        }

        /// <summary>
        /// Возвращает новый объект соответствующего типа
        /// </summary>
        protected override EntityRecord CreateCopy()
        {
            return new ChatDataMessage(HolderH.GetDataName(this));
        }

        /// <summary>
        /// Файл чата
        /// </summary>
        public ChatFile AttachedFile
        {
            get
            {
                return (ChatFile)ObjectConverter.GetSingle(HolderJ.GetAssociation(HolderI.GetDescriptor(this), "ChatFile"));
            }
            set
            {
                HolderL.SetSingle(HolderJ.GetAssociation(HolderI.GetDescriptor(this), "ChatFile"), value);
            }
        }

        /// <summary>
        /// Имя свойства файла чата
        /// </summary>
        public static readonly PropertyName AttachedFileKey = new PropertyName("ChatFile");
    }
}
