using System.Linq;
using Xunit;

namespace BellaNia.Tests
{
    // Query fills the printer object and the tree from the printer's replies.
    public class QueryJobTests
    {
        [Fact]
        public void QueryOverTcpFillsThePrinterObject()
        {
            using (var window = new MainWindow())
            {
                window.Query();
                BRIBERIO_DPL_PrinterObject printer = window.Form.g_DPL_PrinterObject;
                Assert.StartsWith("VER: I4212e", printer.PrinterVersion);
                Assert.Equal("7F3A-19C2-5D08", printer.PrinterKey);
                Assert.Equal("SN0000123", printer.GetPrinterSerialNumber());
            }
        }

        // The progress window shows the query's steps, and its Abort stops the query before the module listing.
        [Fact]
        public void ProgressWindowShowsTheStepsAndAbortStopsTheQuery()
        {
            using (var window = new MainWindow())
            {
                window.Click("QueryToolStripMenuItem_Click");
                BRIBERIO_QueryProgressForm progress = window.Form.g_BRIBERIOProgressForm;
                // Abort is pressed at once, so the query stops before the module listing ("Wet*")
                // goes out, while the KcQQQ step has already been logged.
                progress.AbortButton.PerformClick();
                MainWindow.WaitFor(() => !window.Field<System.ComponentModel.BackgroundWorker>("QueryBackgroundWorker").IsBusy);
                // Lets the worker's completion update, posted to the UI thread, reach the status
                // text box before it is read.
                System.Windows.Forms.Application.DoEvents();
                string log = progress.Controls.Find("StatusMessageTextBox", true)[0].Text;
                Assert.Contains("KcQQQ", log);
                Assert.Contains(BRIBERIO.GetTextFromResource("BRIBERIO_QUERY_ABORT_BY_USER"), log);
                Assert.DoesNotContain("Wet*", log);
            }
        }
    }
}
