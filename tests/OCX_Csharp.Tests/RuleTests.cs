/*
 * Tests the rules that the jobs in JobTests depend on: where a report chain stops for a model, a
 * record mode that ends a chain, a dropped session and an address that is not a scale. Each test
 * uses a ScaleWindow and seeds records with Give or report lines from JobTests.Report. Some tests
 * click without pumping to act on the control between the click and its posted events.
 */
using System.IO;
using System.Linq;
using AxTellaZa;
using Xunit;

namespace OCX_Csharp.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        const string Ip = ScaleWindow.Ip;

        [Theory]
        [InlineData("5200", 214, "ckTime", "Report_Hourly.txt", 23)]
        [InlineData("7200", 212, "ckDept", "Report_Dept.txt", 1)]
        public void AReportChainStopsBeforeTheModelsMaxOrder(string model, int dataType, string check, string file, int first)
        {
            using (var w = new ScaleWindow())
            {
                // Each model is given records starting at first and the next order after it, yet
                // only first is read, so for these model and report pairs the chain never asks for
                // first + 1.
                w.Grid.Rows[0].Cells[2].Value = model;
                w.Give(dataType, JobTests.Report(first, "00"), JobTests.Report(first + 1, "00"));
                w.Check(check);
                w.Run("btnGetReport");
                Assert.Equal(new[] { first.ToString() }, File.ReadAllLines(w.GetData(file)).Select(l => l.Split(',')[0]));
            }
        }

        [Fact]
        public void AScaleReportStopsAtARecordWhoseModeIsNot1()
        {
            using (var w = new ScaleWindow())
            {
                // Record 2 has mode 0 in characters 28-33; it is still written, but the chain ends
                // with it, record 3 is never read, and the job still reports completion.
                w.Give(215, JobTests.Report(1, "00"), JobTests.Report(2, "00", 0), JobTests.Report(3, "00"));
                w.Check("ckScale");
                w.Run("btnGetReport");
                Assert.Equal(new[] { "1", "2" }, File.ReadAllLines(w.GetData("Report_Scale.txt")).Select(l => l.Split(',')[0]));
                Assert.Equal("Report_Scale- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void AnErrorStateDisconnectsTheScale()
        {
            using (var w = new ScaleWindow())
            {
                // The click is not pumped; the one stored PLU that the Single check below proves
                // was sent before the session is dropped, because the stub stores nothing for a
                // disconnected address and posts its not-connected state, 21, instead.
                w.Find<System.Windows.Forms.Button>("btnSendPLU").PerformClick();
                w.Find<AxCasScale>("axCasScale1").DisconnectOneEx(Ip, -1);
                // With no count, WaitFor accepts the first Disconnected line, which follows the
                // Send Fail state.
                w.WaitFor("Disconnected");
                Assert.Contains("State: Send Fail    IP:" + Ip, w.Log);
                Assert.Equal("Disconnected  IP:" + Ip, w.Log.Last());
                Assert.Single(w.Records(98));
            }
        }

        [Fact]
        public void AnAddressThatIsNoScaleFailsToConnect()
        {
            using (var w = new ScaleWindow())
            {
                // The stub's connect returns 0 for a name that is not a dotted IPv4 address and
                // posts no state, and the failure line appears during the click itself, so no
                // pumping is needed.
                w.Grid.Rows[0].Cells[0].Value = "scale-1";
                w.Find<System.Windows.Forms.Button>("btnGetVersion").PerformClick();
                Assert.Equal(new[] { "State: Connection Fail    IP:scale-1" }, w.Log);
            }
        }

        [Fact]
        public void AKoreanVersionPadsTextInCodePage949()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnSendKrSlaughter");
                // Before Get Version the row's version is empty and the stored record is 55
                // characters long; once the version cell is filled, the same send stores 50.
                Assert.Equal(6 + 49, w.Records(87).Single().Length);
                w.Run("btnGetVersion");
                w.Run("btnSendKrSlaughter");
                Assert.Equal(6 + 5 + 39, w.Records(87).Single().Length);
            }
        }
    }
}
