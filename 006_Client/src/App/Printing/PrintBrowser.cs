using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Shared;

namespace App.Printing
{
    /// <summary>
    /// print browser control
    /// </summary>
    public class PrintBrowserControl : UserControl
    {
        /// <summary>
        /// print delegate
        /// </summary>
        /// <param name="str"></param>
        private delegate void PrintPageDelegate(string str);
        /// <summary>
        /// Set by ShowReport; WriteDocument makes its extra document call only when this is false.
        /// </summary>
        private bool m_noScriptErrors;
        private WebBrowser wb;
        private IContainer components = null;

        public PrintBrowserControl()
        {
            SingletonHolder1452.fbc6b54056a3b4d31b61dd1e962f04b7f(this);
        }

        /// <summary>
        /// get formatted report string
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string GetFormattedReport(object o, string s)
        {
            // Only the first report result is used; an empty list throws
            // ArgumentOutOfRangeException.
            VCLib.Common.Collections.ReportResult rr = ((List<VCLib.Common.Collections.ReportResult>)SingletonHolder0013.f59359f26e0d345c589d8a67b06582557(o, s))[0];
            return SingletonHolder0444.fb2742a7d1d7f45aa9683835b50993054(SingletonHolder0064.fee5798f2b94045d49d1022dd7c8ac284(), rr.Content);
        }

        public void ShowReport(object o, string s, bool noScriptErrors)
        {
            m_noScriptErrors = noScriptErrors;

            string str = GetFormattedReport(o, s);
    
            SingletonHolder1202.f54c2724fd7fb4b77bdb9f8531198b1b7(this, str);
        }

        /// <summary>
        /// print report
        /// </summary>
        /// <param name="s"></param>
        public void LoadDocument(object o, string s)
        {
            // Always passes false, so a loaded document gets the call that ShowReport skips for
            // noScriptErrors.
            this.ShowReport(o, s, false);
        }

		/// <summary>
        /// go to report url
        /// </summary>
        public void Navigate(string s)
        {
            SingletonHolder0482.ff55d2ac2fdf54a10a189d44b7b6c86ee(this.wb, s);
        }

		/// <summary>
        /// print document
        /// </summary>
        /// <param name="s"></param>
        private void PrintDocument(string s)
        {
            // On true, WriteDocument runs through the delegate with s as its only argument.
            // PrintPageDelegate must keep WriteDocument's signature.
            if (SingletonHolder1352.f8df4dc9f2bdc4087bb36cf4571e89b62(this.wb))
            {
                SingletonHolder1374.f431e6a74f05a4ce193ff16ad4452001b(this.wb, new PrintPageDelegate(this.WriteDocument), new object[] { s });
            }
            else
            {
                SingletonHolder1202.ffaa3473fb7704e7cabcabbc52005a4cd(this, s);
            }
        }

        private void WriteDocument(string s)
        {
            SingletonHolder0544.f68478b7a30184f559fd62d2d5b1f62a9(wb, true);

            // When the check holds, the browser first goes to about:blank, and this blocks until
            // the loop condition turns false.
            if (SingletonHolder0923.fa80ffaa1574c41899395f7903bfe94d8(SingletonHolder1622.fdb7b4b1c677d413f97f28653b131ac71(wb), null))
            {
                SingletonHolder0482.ff55d2ac2fdf54a10a189d44b7b6c86ee(wb, "about:blank");
                while (SingletonHolder0814.f183f83d68b1441b7ac7a51217e0edd5e(wb))
                { }
            }

            // Without braces, only the next statement depends on the flag.
            if(!m_noScriptErrors)
            SingletonHolder0823.fee25ca7dac3748bcbc50ee3f71c946bc(SingletonHolder1622.fdb7b4b1c677d413f97f28653b131ac71(this.wb), true);

            SingletonHolder034.f718bfefd324e4fa4a9a2e0c683d5cd99(SingletonHolder1622.fdb7b4b1c677d413f97f28653b131ac71(wb), s);
            SingletonHolder0952.fe450dd2b1a8a40ec86f21e68e97812ae(wb, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.wb = new WebBrowser();
            this.SuspendLayout();
            SingletonHolder1333.fdcc8b33181cc4c05b8afe488d9055cfb(this.wb, DockStyle.Fill);
            SingletonHolder116.f4f13b6534e5d4b23b084b1409b092ae0(this.wb, new Point(0, 0));
            SingletonHolder0533.f39b845785b964f6fa30ebe52b5e22346(this.wb, new Size(20, 20));
            SingletonHolder0864.f4a5b232c4f314efda9b2d68b825d956d(this.wb, "wb");
            SingletonHolder0533.fa629cd4e5f6a4a759484a5b0854c121f(this.wb, new Size(331, 181));
            SingletonHolder027.f0ffd4b906b1b453489e36d644d3c4ddc(this.wb, 1);
            SingletonHolder0624.f60409bab1b1c4d16970060ff61d80d59(this, new SizeF(6f, 13f));
            SingletonHolder1653.f68e966521c624b1f87d494a69dd5a33c(this, AutoScaleMode.None);
            SingletonHolder0262.fc6a4947069734c8a97b93fd99c57bf53(SingletonHolder160.f01e6c6649ab3440abd2082b2acd560a0(this), this.wb);
            SingletonHolder0864.f154cbea55d3a49729c81eed320f28923(this, "PrintBrowserControl");
            SingletonHolder0533.fc0c97b35cd73484c9e3a0c372aeafeae(this, new Size(331, 181));
            this.ResumeLayout(false);
        }
    }
}
