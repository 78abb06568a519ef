/*
 * Builds reports by sending a CREATE_DOCUMENT process request carrying the template, the path of
 * reports.config and two fetch flags, then prints or saves what comes back. The config path is
 * worked out once and reused by every request. The Show methods and PrintAllReports create the
 * documents and then print each returned result in turn. SaveReportFile writes one result to disk
 * under a timestamped name.
 */
using System;
using System.IO;
using System.Reflection;
using VCLib.Common;
using VCLib.Common.Collections;

namespace Reporting
{
    public static class ReportService
    {
        /// <summary>
        /// Null means the path has not been computed yet; the getter fills it on first read.
        /// </summary>
        private static string _xmlPath = null;
        private static String XmlPath
        {
            get
            {
                // Computed only once: reports.config is expected next to the executing assembly,
                // so an assembly in folder bin gives bin, then the separator, then reports.config.
                if (_xmlPath == null)
                {
                    _xmlPath = Assembly.GetExecutingAssembly().Location;
                    string assemblyPath = Path.GetDirectoryName(_xmlPath);
                    char s = Path.DirectorySeparatorChar;
                    _xmlPath = ((assemblyPath) + (((s.ToString()) + "reports.config")));
                }

                return _xmlPath;
            }
        }

        internal static VCLib.Common.Collections.ReportResults CreateReport(object data, string template)
        {
            // Always asks for a full fetch and never a smart fetch.
            return CreateDocument(data, template, true, false);
        }

        internal static VCLib.Common.Collections.ReportResults CreateDocument(object data, string template, bool needFetch, bool smartFetch)
        {
            var process = new VCLib.Common.Process("CREATE_DOCUMENT", data);
            process.AddParameter("Template", template);
            process.AddParameter("XmlFilePath", XmlPath);
            process.AddBoolParameter("NEED_FETCH", needFetch);
            process.AddBoolParameter("SMART_FETCH", smartFetch);
            // The located handler runs the request, and its result is cast to ReportResults, so
            // any other returned type throws here.
            var results = (ReportResults)ProcessPublisher.ProcessRequest(ServiceLocator.Locate(process), process);
            return results;
        }

        internal static void PrintReport(VCLib.Common.Collections.ReportResult result, bool showDialog)
        {
            ReportPrinter.Print(result, showDialog, false, result.Printer);
        }

        internal static void SaveReportFile(VCLib.Common.Collections.ReportResult result, bool openFile, bool showDialog,
            string folder)
        {
            string fileName;
            // Sales.pdf becomes Sales, a timestamp in yyyy-MM-dd HH-mm-ss form, then .pdf; hyphens
            // replace colons because colons are not allowed in Windows file names.
            string extension = Path.GetExtension(result.FileName);
            if (String.IsNullOrEmpty(extension))
            {
                fileName = String.Format("{0} - {1:yyyy-MM-dd HH-mm-ss}", result.FileName, DateTime.Now);
            }
            else
            {
                fileName = String.Format("{0} - {1:yyyy-MM-dd HH-mm-ss}{2}", Path.GetFileNameWithoutExtension(result.FileName), DateTime.Now, extension);
            }
            FileManager.SaveFile(fileName, result.Content, null, showDialog, openFile, folder);
        }

        internal static void ShowReport(object data, string template)
        {
            // Fetches fully and prints without a dialog.
            PrintAllReports(data, template, true, false, false, false);
        }

        internal static void ShowReportOptional(object data, string template, bool showDialog)
        {
            PrintAllReports(data, template, true, false, showDialog, false);
        }

        internal static void ShowReportWithOptions(object data, string template, bool showDialog, bool option)
        {
            PrintAllReports(data, template, true, false, showDialog, option);
        }

        internal static void PrintAllReports(object data, string template, bool needFetch, bool smartFetch, bool showDialog, bool option)
        {
            VCLib.Common.Collections.ReportResults results = CreateDocument(data, template, needFetch, smartFetch);
            // Each result goes to the printer named in its own Printer property.
            foreach (VCLib.Common.Collections.ReportResult result in results)
            {
                PrintReport(result, showDialog);
            }
        }
    }
}
