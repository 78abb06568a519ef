/*
 * Loads database content from a folder tree: record definitions from Metadata, Records and Users,
 * and dialect-specific scripts from Scripts. Everything runs against one connection and an
 * optional transaction held by the instance. Each public entry point collects files, orders them,
 * and sends each one down one of three routes: plain SQL text is split into batches, XML is
 * transformed by XSLT into a batch writer, or a Records-rooted XML file becomes INSERT or upsert
 * statements. Every statement the instance runs passes through the private ExecuteCommand, which
 * attaches the stored transaction and reports progress through EventMessage. The first failing
 * file stops processing and is rethrown, wrapped with that file's path.
 */
namespace DbScripts
{
    #region Using derictives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Xsl;

    using System.Data;

    using Dialects;
    using SqlBatchWriting;

    #endregion

    /// <summary>
    /// Выполняет сценарии и заполняет таблицы целевой БД.
    /// </summary>
    public partial class ScriptExecutor
    {
        /// <summary>
        /// Dialect of the target database. Its DialectName selects batch separators, script folders
        /// and XSLT file masks, and it also supplies the parameter prefix and the upsert format for
        /// entity records.
        /// </summary>
        private readonly Dialects.SqlDialect dbDialect;

        /// <summary>
        /// Connection on which every instance-level command is created; nothing in this class opens
        /// or closes it.
        /// </summary>
        private readonly System.Data.IDbConnection dbConnection;
		
        /// <summary>
        /// Optional transaction; when null, commands are created without one attached.
        /// </summary>
        private readonly System.Data.IDbTransaction dbTransaction;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="ScriptExecutor"/>.
        /// </summary>
        /// <param name="dbDialect">Диалект целевой БД</param>
        /// <param name="connection">Соединение с целевой БД.</param>
        /// <param name="transaction">Транзакция, в которой выполняется сценарий.</param>
        public ScriptExecutor(Dialects.SqlDialect dbDialect, System.Data.IDbConnection connection, System.Data.IDbTransaction transaction = null)
        {
            // Arguments are stored as given, without null checks, so a null dialect or connection
            // fails only when first used.
            this.dbDialect = dbDialect;
            this.dbConnection = connection;
			this.dbTransaction = transaction;
        }

        /// <summary>
        /// Заполняет таблицы БД по файлам из каталогов Metadata (MetaData) и Records.
        /// </summary>
        /// <param name="folder">Каталог, в котором расположены файлы с определениями для заполнения таблиц БД.</param>
        /// <returns>Кол-во обработанных файлов.</returns>
        /// <exception cref="System.Exception">Исключение может быть кинуто при не правильной структуре файла(-ов) определений.</exception>
        public int ExecuteRecords(string folder)
        {
            // Keys are full file paths in default string order; values mark XML (true) versus
            // plain SQL (false). Because both folders share the same parent prefix and "Metadata"
            // or "MetaData" sorts before "Records", metadata files are executed before record
            // files.
            System.Collections.Generic.SortedList<string, bool> files = new System.Collections.Generic.SortedList<string, bool>();

            string metaFolder = System.IO.Path.Combine(folder, "Metadata");
			
            // The "MetaData" spelling is tried only when "Metadata" is absent; if neither exists,
            // GetFilesFromDirectory yields nothing.
            if(!System.IO.Directory.Exists(metaFolder))
            {
                metaFolder = System.IO.Path.Combine(folder, "MetaData");
            }			
			
            string recordsFolder = System.IO.Path.Combine(folder, "Records");

            // All three searches are recursive, so XML files in nested subfolders are included
            // too.
            foreach(string file in GetFilesFromDirectory(metaFolder, "*.xml"))
            {
                files.Add(file, true);
            }

            foreach (string file in GetFilesFromDirectory(recordsFolder, "*.xml"))
            {
                files.Add(file, true);
            }
			
			// Only the Records folder contributes plain SQL files; .sql files under Metadata are
			// not collected.
			foreach (string file in GetFilesFromDirectory(recordsFolder, "*.sql"))
			{
                files.Add(file, false);
            }
			
            foreach(KeyValuePair<string, bool> currentFileInfo in files)
            {
                try
                {
                    EventMessage("Processing record file - " + currentFileInfo.Key + "\n");

					// XML files go through the private ExecuteRecords overload, which chooses
					// between entity records and XSLT. SQL files are read with encoding detected
					// from a byte order mark and then split into batches.
					if(currentFileInfo.Value)
					{
						this.ExecuteRecords(currentFileInfo.Key, folder);
					}
					else
					{
						using(StreamReader reader = new StreamReader(currentFileInfo.Key, true))
						{
							this.ExecuteBatches(reader);
						}
					}
                }
                catch (System.Exception ex)
                {
                    // Any failure aborts the remaining files; files executed earlier are not
                    // undone here.
                    throw new System.Exception(string.Format("Records file executing error ({0}). ", currentFileInfo.Key), ex);
                }
            }

            // The count is of files found, which equals the files processed only when no exception
            // was thrown.
            return files.Count;
        }

        /// <summary>
        /// Заполняет таблицы БД по файлам пользователей из каталога Users.
        /// </summary>
        /// <param name="folder">Каталог, в котором расположены файлы с определениями для заполнения таблиц БД.</param>
        /// <returns>Кол-во обработанных файлов.</returns>
        /// <exception cref="System.Exception">Исключение может быть кинуто при не правильной структуре файла(-ов) определений.</exception>
        public int ExecuteUserRecords(string folder)
        {
            // Unlike the other searches this one is not recursive, so only XML files directly in
            // Users are used, in the order Directory.GetFiles returns them rather than sorted.
            string[] users = GetFilesFromDirectory(System.IO.Path.Combine(folder, "Users"), "*.xml", false);
			
            foreach(string file in users)
            {
                try
                {
                    EventMessage("Processing users record file - " + file + "\n");
                    // The outer folder, not Users, is passed as the base, so XSLT files and the
                    // Binary folder are looked up in the parent of Users.
                    this.ExecuteRecords(file, folder);
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception(string.Format("Users file executing error ({0}). ", file), ex);
                }
            }

            return users.Length;
        }

        /// <summary>
        /// Выполняет сценариии БД.
        /// </summary>
        /// <param name="folder">Каталог, в котором расположены файлы с определениями для заполнения таблиц БД.</param>
        /// <remarks>Общий алгоритм:
        /// исключаются каталоги и файлы сценариев, предназначенные для других БД;
        /// собирается отсортированный по имени список файлов;
        /// файлы XML предварительно фильтруются с учетом целевой БД;
        /// файлы передаются для выполнения.</remarks>
        /// <exception cref="System.Exception">Исключение может быть кинуто при не правильной структуре файла(-ов) скрипта.</exception>
        public void ExecuteScripts(string folder)
        {
            // The Scripts path is made absolute because excluded entries are compared with found
            // paths by exact match and prefix. GetFiles returns paths built on this same absolute
            // folder, so both sides have the same form.
            string scriptsFolder = new System.IO.FileInfo(System.IO.Path.Combine(folder, "Scripts")).FullName;
			
			// Holds the full paths of folders and single files to skip for the current dialect.
			// Under POSTGRE, for example, Scripts\ORACLE\x.sql and Scripts\y.ms.sql are excluded,
			// while Scripts\POSTGRE\z.sql and Scripts\w.pg.sql run.
			System.Collections.Generic.HashSet<string> notHandledFolder = new System.Collections.Generic.HashSet<string>();

			if(this.dbDialect.DialectName == "POSTGRE")
			{
				notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "MSSQL2000"));
                notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "ORACLE"));
				
				foreach(string file in GetFilesFromDirectory(scriptsFolder, "*.ms.sql").Concat(GetFilesFromDirectory(scriptsFolder, "*.ol.sql")))
				{
					notHandledFolder.Add(file);
				}
			}
			else if(this.dbDialect.DialectName == "MSSQL2000")
			{
				notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "POSTGRE"));
				notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "ORACLE"));
				
				foreach(string file in GetFilesFromDirectory(scriptsFolder, "*.pg.sql").Concat(GetFilesFromDirectory(scriptsFolder, "*.ol.sql")))
				{
					notHandledFolder.Add(file);
				}
			} 
			else if(this.dbDialect.DialectName == "ORACLE")
			{
				notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "POSTGRE"));
				notHandledFolder.Add(System.IO.Path.Combine(scriptsFolder, "MSSQL2000"));
				
				foreach(string file in GetFilesFromDirectory(scriptsFolder, "*.ms.sql").Concat(GetFilesFromDirectory(scriptsFolder, "*.pg.sql")))
				{
					notHandledFolder.Add(file);
				}
			}
			else
			{
				// Only POSTGRE, MSSQL2000 and ORACLE are accepted; any other dialect throws before
				// a single script runs.
				throw new Exception(String.Format("Not expected dialect {0}", this.dbDialect.DialectName));
			}

            // PathComparer orders by bare file name first, so files from different subfolders
            // interleave, e.g. Scripts\POSTGRE\010_a.sql runs before Scripts\020_b.xml. XML and
            // SQL files share one ordering.
            System.Collections.Generic.SortedList<string, bool> files = new System.Collections.Generic.SortedList<string, bool>(new PathComparer());
            
            foreach (string file in GetFilesFromDirectory(scriptsFolder, "*.xml"))
            {
                files.Add(file, true);
            }
            
            // The "*.sql" pattern also returns the suffix-marked files of every dialect; those
            // meant for other dialects are dropped by the exclusion check below.
            foreach (string file in GetFilesFromDirectory(scriptsFolder, "*.sql"))
            {
                files.Add(file, false);
            }

            foreach (KeyValuePair<string, bool> currentFileInfo in files)
            {
                try
                {
                    // A true result means the file is excluded, either because it is listed itself
                    // or because it lies under an excluded folder.
                    if (IsNeedHandlingFile(currentFileInfo.Key, notHandledFolder))
						continue;
                        
                    EventMessage("Starting script - " + currentFileInfo.Key + "\n");

                    // файл сценария в формате XML
                    if (currentFileInfo.Value)
                    {
                        // XML scripts are loaded and reduced by GetFilteredFileValue to text for
                        // the current dialect, then split into batches exactly like plain SQL.
                        System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                        xmlDocument.Load(currentFileInfo.Key);

                        using (System.IO.StringReader reader = new System.IO.StringReader(GetFilteredFileValue(this.dbDialect, xmlDocument)))
                        {
                            this.ExecuteBatches(reader);
                        }
                    }
                    else
                    {
                        using (System.IO.StreamReader reader = new System.IO.StreamReader(currentFileInfo.Key, true))
                        {
                            this.ExecuteBatches(reader);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    throw new System.Exception(string.Format("Script executing error ({0}). ", currentFileInfo.Key), ex);
                }
            }
        }

        /// <summary>
        /// Returns true when currentFile equals an entry of fileFolders or begins with one; the
        /// prefix test is an ordinary string StartsWith on the full path.
        /// </summary>
        private static bool IsNeedHandlingFile(string currentFile, IEnumerable<string> fileFolders)
        {
            if (fileFolders.Contains(currentFile))
            {
                return true;
            }

            foreach (string fileFolder in fileFolders)
            {
                if (currentFile.StartsWith(fileFolder))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Выполняет файл записей: напрямую, если корневой элемент Records, иначе через преобразования XSLT.
        /// </summary>
        /// <param name="recordsFile">Файл записей.</param>
        /// <param name="scriptsDestinationFolder">Каталог, содержащий файлы преобразований и каталог Binary.</param>
        /// <remarks>Маска имени файла для XSLT: "*.Data.{диалект}.xslt"</remarks>
        /// <exception cref="System.Exception">Исключение может быть кинуто при не правильной структуре файла(-ов) определений.</exception>
        private void ExecuteRecords(string recordsFile, string scriptsDestinationFolder)
        {
            // Only the root element is inspected, with a forward-only reader that is disposed
            // before the file is loaded again in full.
            bool isEntityMode = false;
            
            System.Xml.XmlReader currentReader = System.Xml.XmlReader.Create(recordsFile);

            try
            {
                currentReader.MoveToContent();
                // Entity mode applies when the first content node is an element named exactly
                // "Records", compared case-sensitively; any other root goes to XSLT.
                isEntityMode = currentReader.NodeType == System.Xml.XmlNodeType.Element && string.Equals(currentReader.Name, "Records");
            }
            finally
            {
                if (currentReader != null)
                {
                    currentReader.Dispose();
                }
            }
			
            if (isEntityMode)
            {
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.Load(recordsFile);

                this.ExecuteEntityRecords(document, scriptsDestinationFolder);
                return;
            }

            // With DialectName POSTGRE, for example, the mask is "*.Data.POSTGRE.xslt". It is
            // searched only directly in scriptsDestinationFolder, not in its subfolders.
            string xsltResource = string.Format("*.Data.{0}.xslt", this.dbDialect.DialectName);
            string[] xslts = System.IO.Directory.GetFiles(scriptsDestinationFolder, xsltResource);

            using(System.IO.FileStream stream = System.IO.File.OpenRead(recordsFile))
            {
                // The file stream is seekable, which TransformStream needs because it rewinds for
                // each stylesheet. FailOutputCallback is handed to the writer as its command
                // callback and executes whatever text it receives on this instance's connection.
                ExecuteSqlStream(this.dbDialect.DialectName, stream, xslts, new BatchScriptWriter.CommandCallback(this.FailOutputCallback), true);
            }
        }

        /// <summary>
        /// Выполняет сценарий, полученный преобразованием потока по XSLT.
        /// </summary>
        /// <param name="dialectName">Имя диалекта целевой БД.</param>
        /// <param name="sourceScripts">Исходный сценарий.</param>
        /// <param name="xslts">Файлы преобразований XSLT.</param>
        /// <param name="commandCallback">Обработчик выполнения полученных команд.</param>
        /// <param name="autoExecute">Передается в <see cref="BatchScriptWriter"/>.</param>
        /// <remarks>Преобразования с именем "VCLib.Data.*" применяются, только если остальные ничего не выполнили.</remarks>
        public static void ExecuteSqlStream(string dialectName, System.IO.Stream sourceScripts, System.Collections.Generic.IEnumerable<string> xslts, BatchScriptWriter.CommandCallback commandCallback, bool autoExecute = true)
        {
            // One writer collects the output of every stylesheet, and its HasExecuted value after
            // the first pass decides whether the fallback pass runs.
            using (BatchScriptWriter writer = new BatchScriptWriter(dialectName, commandCallback, autoExecute, null))
            {
                // First pass: each stylesheet whose file name does not start with "VCLib.Data."
                // transforms the same source, in list order.
                foreach (string fileName in xslts)
                {
                    if (!System.IO.Path.GetFileName(fileName).StartsWith("VCLib.Data."))
                    {
                        TransformStream(sourceScripts, fileName, writer);
                    }
                }

                // Second pass: the "VCLib.Data." stylesheets are applied only when the writer
                // reports nothing executed. With App.Data.ORACLE.xslt and VCLib.Data.ORACLE.xslt,
                // for example, the second is used only if the first led to no execution.
                if (!writer.HasExecuted)
                {
                    foreach (string fileName in xslts)
                    {
                        if (System.IO.Path.GetFileName(fileName).StartsWith("VCLib.Data."))
                        {
                            TransformStream(sourceScripts, fileName, writer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Преобразует поток по файлу XSLT и выводит результат.
        /// </summary>
        private static void TransformStream(System.IO.Stream sourceScripts, string xsltFile, System.IO.TextWriter output)
        {
            // Each call compiles the stylesheet afresh. XmlUrlResolver lets it resolve xsl:include
            // and xsl:import relative to the file, while XsltSettings.Default keeps the document()
            // function and embedded scripts disabled.
            System.Xml.Xsl.XslCompiledTransform transform = new System.Xml.Xsl.XslCompiledTransform();
            transform.Load(xsltFile, System.Xml.Xsl.XsltSettings.Default, new System.Xml.XmlUrlResolver());

            // Rewinding is needed because the same stream is transformed once per stylesheet; a
            // stream that cannot seek throws here.
            sourceScripts.Position = 0L;

            // Comments, whitespace-only nodes and processing instructions are dropped before the
            // stylesheet sees the input.
            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.IgnoreProcessingInstructions = true;

            // Disposing this XmlReader leaves sourceScripts open, since
            // XmlReaderSettings.CloseInput defaults to false, so the stream stays usable for the
            // next stylesheet.
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(sourceScripts, settings))
            {
                transform.Transform(reader, new System.Xml.Xsl.XsltArgumentList(), output);
            }
        }

        /// <summary>
        /// Выполняет сценарий в текущем подключении к БД, разбивая его на пакеты
        /// по разделителю 'go' (MSSQL2000) или '--pgsql:go' (POSTGRE).
        /// </summary>
        /// <param name="sourceRecordsTextReader">Источник сценария.</param>
        /// <param name="message">Получает сведения о количестве обработанных строк.</param>
        public void ExecuteBatches(TextReader sourceRecordsTextReader, System.Text.StringBuilder message = null)
        {
            // Accumulates the lines of the current batch, joined with Environment.NewLine by
            // AppendLine.
            System.Text.StringBuilder statements = new System.Text.StringBuilder();

            string currentStatement = sourceRecordsTextReader.ReadLine();

            while (currentStatement != null)
            {
                bool isRemovingStatement = false;
				
				// A separator is recognised only for the current dialect and only as a whole line,
				// ignoring case and surrounding spaces. For any other dialect, including ORACLE,
				// such a line stays in the text, so an ORACLE script runs as one batch.
				if(string.Equals(currentStatement.Trim(), "go", StringComparison.InvariantCultureIgnoreCase)
					&& string.Equals(this.dbDialect.DialectName, "MSSQL2000"))
				{
					// убрать 'go'
					isRemovingStatement = true;
				}
                else if(string.Equals(currentStatement.Trim(), "--pgsql:go", StringComparison.InvariantCultureIgnoreCase)
					&& string.Equals(this.dbDialect.DialectName, "POSTGRE"))
				{
					isRemovingStatement = true;
				}
				else
				{
                    statements.AppendLine(currentStatement);
                }
				
                // The next line is read before the flush check so that end of input also executes
                // the last batch. For MSSQL2000, the lines "A", "go", "B" run "A" when the go line
                // is reached and "B" at end of input.
                currentStatement = sourceRecordsTextReader.ReadLine();

                if (isRemovingStatement || currentStatement == null)
                {
                    string command = statements.ToString();
                    statements.Clear();

                    // A batch that is only whitespace, such as one between two consecutive
                    // separators, is not sent to the database; ExecuteCommand returns 0 for it.
                    int rowsAffected = this.ExecuteCommand(command);

                    if (message != null)
                    {
                        // One entry per batch is appended, with no separator between entries.
                        // ExecuteNonQuery may report -1 for statements other than INSERT, UPDATE
                        // and DELETE, depending on the provider.
                        message.AppendFormat("{0} row(s) affected.", rowsAffected.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Выполняет блоки операторов в текущем подключении к БД.
        /// </summary>
        private void FailOutputCallback(string currentStatement)
        {
            // Command callback for BatchScriptWriter; the affected row count is discarded.
            this.ExecuteCommand(currentStatement);
        }

        /// <summary>
        /// Выполняет команду для текущего подключения к БД.
        /// </summary>
        private int ExecuteCommand(string stamentsFromScripts, System.Collections.Generic.Dictionary<string, object> parameters = null)
        {
            // Blank or whitespace-only text is not executed and counts as 0 rows.
            if(EmptyString(stamentsFromScripts)) return 0;
			
            // The statement text is reported before execution and "Succesfull." after it, so on a
            // failure the text of the failing statement is the last message.
            EventMessage(stamentsFromScripts);

            using (System.Data.IDbCommand command = dbConnection.CreateCommand())
            {
                command.CommandText = stamentsFromScripts;
                // Timeout is 3600 seconds, one hour per command.
                command.CommandTimeout = 3600;
                command.CommandType = System.Data.CommandType.Text;

				// The stored transaction is attached when present; providers such as SqlClient
				// reject commands that lack it on a connection with a pending transaction.
				if(dbTransaction != null)
				{
					command.Transaction = dbTransaction;
				}
                
                // Parameter names are taken exactly as the dictionary keys, without the dialect
                // prefix, and values are passed as given, e.g. byte arrays read from the Binary
                // folder.
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        System.Data.IDbDataParameter parameterObject = command.CreateParameter();
                        parameterObject.ParameterName = parameter.Key;
                        parameterObject.Value = parameter.Value;
                        command.Parameters.Add(parameterObject);
                    }
                }

                int result = command.ExecuteNonQuery();

                EventMessage("Succesfull.\n");
				
				return result;
            }
        }

        /// <summary>
        /// Выполняет команду для указанного подключения к БД.
        /// </summary>
        public static void ExecuteCommand(IDbConnection connection, string stamentsFromScripts, System.Collections.Generic.Dictionary<string, object> parameters = null)
        {
            // Unlike the instance overload, this one attaches no transaction, reports no progress
            // and returns no row count; blank text is skipped in the same way.
            if (EmptyString(stamentsFromScripts))
            {
                return;
            }
            
            System.Data.IDbCommand command = connection.CreateCommand();
            command.CommandText = stamentsFromScripts;
            command.CommandTimeout = 3600;
            command.CommandType = System.Data.CommandType.Text;

            if (parameters != null)
            {
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    System.Data.IDbDataParameter parameterObject = command.CreateParameter();
                    parameterObject.ParameterName = parameter.Key;
                    parameterObject.Value = parameter.Value;
                    command.Parameters.Add(parameterObject);
                }
            }

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Вычисляет, если строка пустая.
        /// </summary>
        private static bool EmptyString(string sourceString)
        {
            // Null, empty and whitespace-only strings count as empty; any string containing
            // another character yields false.
            if(string.IsNullOrWhiteSpace(sourceString))
                return true;
            
            for(int i = 0; i < sourceString.Length; i++)
            {
                char underCharPosition = sourceString[i];
                if (underCharPosition != '\n' || underCharPosition != '\r' || underCharPosition != '\t' || underCharPosition != ' ')
                    return false;
            }
            
            return true;
        }

        /// <summary>
        /// Возвращает файлы каталога по маске.
        /// Для отсутствующего каталога возвращает пустой массив.
        /// </summary>
        private static string[] GetFilesFromDirectory(string destPath, string searchPattern, bool isRecursive = true)
        {
            // A missing folder is treated as empty rather than as an error, so an absent Metadata,
            // Records, Users or Scripts folder is simply skipped. The search is recursive unless
            // isRecursive is false.
            if(!System.IO.Directory.Exists(destPath))
                return new string[0]; 
            else
                return System.IO.Directory.GetFiles(destPath, searchPattern, (isRecursive)?SearchOption.AllDirectories:SearchOption.TopDirectoryOnly);
        }

        /// <summary>
        /// Добавляет (или обновляет по ключу обновления) записи таблиц, описанных в документе.
        /// </summary>
        /// <param name="document">Документ с описанием таблиц и записей.</param>
        /// <param name="scriptsDestFolder">Каталог, содержащий каталог Binary с двоичными значениями полей.</param>
        private void ExecuteEntityRecords(System.Xml.XmlDocument document, string scriptsDestFolder)
        {
            // The root holds Table elements, each with a TableName and an optional entity_type
            // attribute. Each Table has a Schema of Field elements (Name, Type, optional
            // UpdateKey) and a Data of Record elements whose attributes are named after the
            // fields. Only direct Table children of the root are read.
            foreach (System.Xml.XmlNode fileFormatNode in document.DocumentElement.SelectNodes("Table"))
            {
                if (fileFormatNode.NodeType != System.Xml.XmlNodeType.Element)
                    continue;
    
                string tableName = fileFormatNode.Attributes.GetNamedItem("TableName").Value;
                    
                // Field names with their type codes, in Schema order; this order fixes the column
                // order of both the INSERT and the UPDATE.
                List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
                string fieldUpdateKey = null;
                
                foreach (System.Xml.XmlNode subNode in fileFormatNode.SelectSingleNode("Schema"))
                {
                    if (subNode.NodeType != System.Xml.XmlNodeType.Element)
                        continue;
                        
                    System.Xml.XmlElement currentNode = (System.Xml.XmlElement)subNode;
                    
                    if(string.Equals(currentNode.Name, "Field"))
                    {
                        fields.Add(new System.Collections.Generic.KeyValuePair<string, string>(currentNode.Attributes.GetNamedItem("Name").Value, currentNode.Attributes.GetNamedItem("Type").Value));
                        
                        // UpdateKey="1" marks the column used to match existing rows. A second
                        // marked field throws, so a table has zero or one update key.
                        if(currentNode.Attributes.GetNamedItem("UpdateKey") != null &&
                            string.Equals(currentNode.Attributes.GetNamedItem("UpdateKey").Value, "1"))
                        {
                            if(fieldUpdateKey != null)
                                throw new System.Exception("Ключ обновления должен быть указан только для одного поля");
                                
                            fieldUpdateKey = currentNode.Attributes.GetNamedItem("Name").Value;
                        }
                    }
                }
                    
                foreach (System.Xml.XmlNode subNode in fileFormatNode.SelectSingleNode("Data"))
                {
                    if (subNode.NodeType != System.Xml.XmlNodeType.Element)
                        continue;
                        
                    System.Xml.XmlElement dataRowNode = (System.Xml.XmlElement)subNode;
                        
                    if (!string.Equals(dataRowNode.Name, "Record"))
                        continue;

                    Dictionary<string, string> parameters = new System.Collections.Generic.Dictionary<string, string>();
                    
                    StringBuilder insertStatement = new StringBuilder();

                    // Table and column names are written into the SQL unquoted, exactly as they
                    // appear in the file.
                    insertStatement.Append("INSERT INTO " + tableName + " (");
                        
                    StringBuilder columnsValuesStatement = new StringBuilder();

                    foreach (KeyValuePair<string, string> field in fields)
                    {
                        switch(field.Value)
                        {
                            case "N":
                                columnsValuesStatement.Append(dataRowNode.Attributes.GetNamedItem(field.Key).Value);
                                break;
                            case "S":
                                columnsValuesStatement.Append("'" + dataRowNode.Attributes.GetNamedItem(field.Key).Value.Replace("'", "''") + "'");
                                break;
                            case "D":
                                columnsValuesStatement.Append("'" + dataRowNode.Attributes.GetNamedItem(field.Key).Value.Replace("'", "''") + "'");
                                break;
                            case "I":
                                string parameterKeyValue = dataRowNode.Attributes.GetNamedItem(field.Key).Value;
                                string parameterName;
                                if(!parameters.TryGetValue(parameterKeyValue, out parameterName)) 
                                {
                                    parameterName = "a" + parameters.Count.ToString();
                                    parameters.Add(parameterKeyValue, parameterName);
                                }
                                columnsValuesStatement.Append(this.dbDialect.ParameterPrefix + parameterName);
                                break;
                        }

                        insertStatement.Append(field.Key);
                        insertStatement.Append(", ");
                        columnsValuesStatement.Append(", ");
                    }

                    // Every field appended a trailing ", ", so the last two characters are cut.
                    // Fields Id (N) and Name (S) with Id="5" Name="O'Neil" give INSERT INTO T (Id,
                    // Name) VALUES (5, 'O''Neil').
                    insertStatement.Remove(insertStatement.Length - 2, 2);
                    columnsValuesStatement.Remove(columnsValuesStatement.Length - 2, 2);
                        
                    // With entity_type set, an extra type_ column is filled by a subquery that
                    // looks up EntityID in T_ENTITIES by EntName, with the value quoted like an S
                    // field.
                    string typeValue = ((System.Xml.XmlElement)fileFormatNode).HasAttribute("entity_type") ? fileFormatNode.Attributes.GetNamedItem("entity_type").Value : null;
                    if(typeValue != null)
                    {
                        insertStatement.Append(", type_) VALUES (" + columnsValuesStatement + ", (SELECT EntityID FROM T_ENTITIES WHERE EntName = '" + typeValue.Replace("'", "''") + "')) ");
                    }
                    else
                    {
                        insertStatement.Append(") VALUES (" + columnsValuesStatement + ") ");
                    }                        
                    
                    string commandText;

                    // With an update key, the SET list gets every other field and the WHERE clause
                    // gets the key. The same example with UpdateKey on Id yields UPDATE T SET Name
                    // = 'O''Neil' WHERE Id = 5.
                    if(fieldUpdateKey != null)
                    {
                        System.Text.StringBuilder updateStatement = new StringBuilder();
                        updateStatement.Append("UPDATE " + tableName + " SET ");
                        
                        System.Text.StringBuilder whereStatement = new StringBuilder(" WHERE ");
                        foreach(KeyValuePair<string, string> field in fields)
                        {
                            // Chooses the target builder for each field: only the key field goes
                            // into the WHERE text.
                            var statementText = (fieldUpdateKey == field.Key)?whereStatement:updateStatement;
                            
                            statementText.Append(field.Key + " = ");

                            switch(field.Value)
                            {
                                case "N":
                                    statementText.Append(dataRowNode.Attributes.GetNamedItem(field.Key).Value);
                                    break;
                                case "S":
                                    statementText.Append("'" + dataRowNode.Attributes.GetNamedItem(field.Key).Value.Replace("'", "''") + "'");
                                    break;
                                case "D":
                                    statementText.Append("'" + dataRowNode.Attributes.GetNamedItem(field.Key).Value.Replace("'", "''") + "'");
                                    break;
                                case "I":
                                    string parameterKeyValue = dataRowNode.Attributes.GetNamedItem(field.Key).Value;
                                    string parameterName;

                                    // Reuses the names already assigned while building the INSERT,
                                    // so a file referenced in both parts binds to a single
                                    // parameter.
                                    if(!parameters.TryGetValue(parameterKeyValue, out parameterName)) 
                                    {
                                        parameterName = "a" + parameters.Count.ToString();
                                        parameters.Add(parameterKeyValue, parameterName);
                                    }
                                    
                                    statementText.Append(this.dbDialect.ParameterPrefix + parameterName);
                                    break;
                            }
                            
                            // The key field gets no comma because it is written into WHERE, which
                            // holds only that one condition.
                            if(!string.Equals(field.Key, fieldUpdateKey))
                            {
                                updateStatement.Append(", ");
                            }
                        }

                        // Cuts the last ", " of the SET list and appends the WHERE clause, so
                        // updateStatement becomes a complete UPDATE while whereStatement still
                        // holds the WHERE text alone.
                        updateStatement.Remove(updateStatement.Length - 2, 2).Append(whereStatement);
                        
                        // The dialect's UpsertStatementFormat receives the table name as {0}, the
                        // WHERE clause as {1}, the full UPDATE as {2} and the INSERT as {3}; how
                        // they are combined is defined by the dialect.
                        commandText = String.Format(this.dbDialect.UpsertStatementFormat, tableName, whereStatement, updateStatement, insertStatement);
                    }
                    else
                    {
                        // не заполнен ключ обновления
                        commandText = insertStatement.ToString();
                    }

                    // Each collected file is read whole from the Binary folder and bound as a byte
                    // array under its parameter name; a missing file throws and stops the rest of
                    // the document.
                    System.Collections.Generic.Dictionary<string, object> binaryParameters = new System.Collections.Generic.Dictionary<string, object>();
                    string binaryFolder = System.IO.Path.Combine(scriptsDestFolder, "Binary");

                    foreach (KeyValuePair<string, string> parameter in parameters)
                    {
                        byte[] binaryValue = System.IO.File.ReadAllBytes(System.IO.Path.Combine(binaryFolder, parameter.Key));
                        binaryParameters.Add(parameter.Value, binaryValue);
                    }

                    // One command is executed per record, so rows are sent individually in Data
                    // order.
                    this.ExecuteCommand(commandText, binaryParameters);
                }
            }
        }

        /// <summary>
        /// Orders paths by file name, then by full path when names match, both with
        /// culture-sensitive CompareTo. Equal names from different folders therefore get a stable,
        /// distinct order and never collide as SortedList keys.
        /// </summary>
        private class PathComparer : System.Collections.Generic.IComparer<string>
        {
            public int Compare(string notHandlingArgument, string isHandlingArgument)
            {
                int comparisonResult = Path.GetFileName(notHandlingArgument).CompareTo(Path.GetFileName(isHandlingArgument));

                // при совпадении имен файлов сравниваются полные пути
                if (comparisonResult == 0)
                {
                    return notHandlingArgument.CompareTo(isHandlingArgument);
                }
                else
                {
                    return comparisonResult;
                }
            }
        }
    }
}
