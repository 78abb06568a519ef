/*
 * Builds report documents by running a synchronous "CREATE_DOCUMENT" process and then previews or
 * prints each report it returns. Every display and print helper calls CreateDocument and then
 * loops over the returned results. Previews get a title made from the report's file name and the
 * current time.
 */
using VCLib.Common;
using VCLib.Common.Collections;
using org.Common;
using org.Entities;
using System.Windows.Forms;
using org.Client;
using System;
using org.Client.Report;

namespace Reports
{
    public static class ReportService
    {
        #region Print Methods
        internal static ReportResults LoadReportResults(object o, string templateName)
        {
            return CreateDocument(o, templateName, true, false);
        }

        /// <summary>
        /// The process carries the template, the XML path from ReportConfigPoint and both fetch
        /// flags as named properties. The synchronous result is cast straight to ReportResults.
        /// </summary>
        internal static ReportResults CreateDocument(object o, string templateName, bool needFetch, bool smartFetch)
        {
            Process proc = new Process("CREATE_DOCUMENT", o);
            proc.SetProperty("Template", templateName);
            proc.SetProperty("XmlFilePath", ReportConfigPoint.XmlFilePath());
            proc.SetProperty("NEED_FETCH", needFetch);
            proc.SetProperty("SMART_FETCH", smartFetch);
            ReportResults list = (ReportResults) CurrentManager.ExecuteSync(CurrentClientSystemManager.CreateReport(proc), proc);
            return list;
        }        

        internal static void PrintReport(ReportResult reportResult, bool showDialog)
        {
            // The report prints on its own Printer setting. The second argument is always false
            // here.
            reportResult.Print(showDialog, false, reportResult.Printer);
        }

        internal static void ShowReport(ReportResult reportResult, bool showDialog, bool saveToDb, string comment)
        {
            // The title is the file name plus a timestamp such as "2024-01-31 14-05-09". If
            // GetFilePath gives a blank path, the whole FileName is used. Otherwise only the name
            // part is used, and docPath is appended right after the time with no separator.
            string str;
            var docPath = FileSystemPath.GetFilePath(reportResult.FileName);
            if (string.IsNullOrWhiteSpace(docPath))
            {
                str = string.Format("{0} - {1:yyyy-MM-dd HH-mm-ss}", reportResult.FileName, DateTime.Now);
            }
            else
            {
                str = string.Format("{0} - {1:yyyy-MM-dd HH-mm-ss}{2}", FileSystemPath.GetFileName(reportResult.FileName), DateTime.Now, docPath);
            }
            CurrentReportsManager.Preview(str, reportResult.Content, null, saveToDb, showDialog, comment);
        }

        static internal void DisplayReport(object o, string templateName)
        {
            ReportResults reports = CreateDocument(o, templateName, true, false);
            foreach (ReportResult report in reports)
            {
                ShowReport(report, false, false, null);
            }
        }

        static internal void DisplayReportWithFlag(object o, string templateName, bool saveIt)
        {
            // saveIt goes in as showDialog and saveToDb is false, so every report goes to
            // PrintReport.
            PrintAllReports(o, templateName, true, false, saveIt, false);
        }

        static internal void DisplayReportWithFlags(object o, string templateName, bool showDialog, bool saveToDb)
        {
            PrintAllReports(o, templateName, true, false, showDialog, saveToDb);
        }

        static internal void PrintAllReports(object o, string templateName, bool needFetch, bool smartFetch, bool showDialog, bool saveToDb)
        {
            ReportResults reports = CreateDocument(o, templateName, needFetch, smartFetch);
            foreach (ReportResult report in reports)
            {
                // A true saveToDb sends the report to the preview path, which receives the flag.
                // Otherwise the report is printed, and the database flag is not used.
                if (saveToDb)
                    ShowReport(report, showDialog, saveToDb, null);
                else
                    PrintReport(report, showDialog);
            }
        }

        #endregion
    }
}
