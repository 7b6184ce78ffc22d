using System.Linq;
using Xunit;

namespace BellaNia.Tests
{
    // Job 10: Query fills the printer object and the tree from the printer's replies.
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
    }
}
