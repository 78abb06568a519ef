using ORG.Client;

namespace PathFormatting
{
    /// <summary>
    /// Данные при в расширенном списке
    /// </summary>
    public class FormattedObjectPath
    {
        /// <summary>
        /// объект данные
        /// </summary>
        public ModuleDescriptor BaseObject { get; private set; }

        /// <summary>
        /// Формат вывода
        /// </summary>
        private string Format { get; set; }

        /// <summary>
        /// Пути, которые выводятся в расширенном списке
        /// </summary>
        private ObjectPathList Paths { get; set; }
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="baseObject">Объект</param>
        /// <param name="format">Формат вывода объекта</param>
        public FormattedObjectPath(ModuleDescriptor baseObject, string format, ObjectPathList pathList)
        {
            this.BaseObject = baseObject;
            this.Format = format;
            this.Paths = pathList;
        }

        /// <summary>
        /// Вывод текстового представления
        /// </summary>
        /// <returns>Текстовое представление</returns>
        public override string ToString()
        {
            if (this.BaseObject == null)
                return string.Empty;
            object[] objArray = new object[this.Paths.Count];
            for (int index = 0; index < objArray.Length; ++index)
                objArray[index] = this.BaseObject.GetValue(this.Paths[index]);
            return string.Format(this.Format, objArray);
        }
    }
}
