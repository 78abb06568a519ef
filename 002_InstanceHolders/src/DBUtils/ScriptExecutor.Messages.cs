namespace DbScripts
{
    using System;
    using System.Linq;
    using System.Xml;

    using Dialects;

    public partial class ScriptExecutor
    {
        /// <summary>
        /// Сообщает о ходе выполнения: обрабатываемый файл, выполняемая команда, ее результат.
        /// </summary>
        public event Action<string> EventMessage = delegate { };

        /// <summary>
        /// Возвращает сценарий XML-модели БД для целевого диалекта: элементы Database другого диалекта (атрибут Type) отбрасываются.
        /// </summary>
        private static string GetFilteredFileValue(SqlDialect dialect, XmlDocument document)
        {
            foreach (XmlNode node in document.SelectNodes("//Database[@Type != '' and @Type != '" + dialect.DialectName + "']").Cast<XmlNode>().ToList())
            {
                node.ParentNode.RemoveChild(node);
            }

            return dialect.GenerateScript(document);
        }
    }
}
