/*
 * Drives each button of the main window against the scale that the AxCasScale control keeps in
 * files, one test per job. Each test checks what lands in the scale's record files, in GetData and
 * in the result log. Every test builds a ScaleWindow in a fresh directory, may seed records with
 * Give, clicks with Run and pumps until the log's last line starts with the job's end marker. That
 * marker is Disconnected unless a test passes another, so the completion message checked is
 * usually the line before it, at Log.Length - 2. Report builds the fixed-width report records used
 * here and in RuleTests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OCX_Csharp.Tests
{
    /// <summary>One test a job of the window, each from its button.</summary>
    public class JobTests
    {
        /// <summary>
        /// Row 0 of the grid holds this address from startup, and ScaleWindow.Scale builds the
        /// scale's folder from it, so records given and read here are the ones the jobs reach.
        /// </summary>
        const string Ip = ScaleWindow.Ip;

        [Fact]
        public void OpenShowsTheSeededScaleWithPoleKeys()
        {
            using (var w = new ScaleWindow())
            {
                Assert.Equal(2, w.Grid.Rows.Count);
                // The seeded row reads address, port 20304 (the only port the stub's connect
                // accepts), model 5200 and an empty version, which Get Version later fills.
                Assert.Equal(new object[] { Ip, "20304", "5200", "" }, w.Grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.True(w.Find<RadioButton>("rdPole").Checked);
                Assert.Equal("1", w.Find<ComboBox>("cbCategoryNo").Text);
                // Pole is not a self layout, so the image button and the category box start
                // disabled.
                Assert.False(w.Find<Button>("btnSendImage").Enabled);
                Assert.False(w.Find<ComboBox>("cbCategoryNo").Enabled);
            }
        }

        [Theory]
        [InlineData("rdSelf_7x4", true)]
        [InlineData("rdSelf_8x5", true)]
        [InlineData("rdSelf_9x6", true)]
        [InlineData("rd7200UType", true)]
        [InlineData("rdBench", false)]
        [InlineData("rdPole", false)]
        [InlineData("rdHanging", false)]
        [InlineData("rdDouble", false)]
        public void SelfLayoutsEnableTheSelfKeyButtons(string layout, bool enabled)
        {
            using (var w = new ScaleWindow())
            {
                // For a non-self layout a self layout is checked first, so the buttons are on and
                // the next Check must switch them off; from the starting Pole layout they would
                // already be off and the test would prove nothing.
                if (!enabled) w.Check("rdSelf_8x5");
                w.Check(layout);
                // The list includes a combo box, so the lookup is typed as Control.
                foreach (string name in new[] { "btnSendImage", "btnSendProductNo", "btnGetProductNo", "btnSendDesign", "cbCategoryNo" })
                    Assert.Equal(enabled, w.Find<Control>(name).Enabled);
            }
        }

        [Fact]
        public void GetVersionFillsTheVersionCell()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnGetVersion");
                // The stub answers a version request (data type 61 or 62) with CL, the row's model
                // and a fixed suffix, so model 5200 gives this value.
                Assert.Equal("CL5200 V1.00,1", w.Grid.Rows[0].Cells[3].Value);
                // The whole log: the connect state, the version line, then the disconnect that Run
                // waits for.
                Assert.Equal(new[] { "State: Connected    IP:" + Ip, "Get Version- IP:" + Ip + "  Verson:CL5200 V1.00,1", "Disconnected  IP:" + Ip }, w.Log);
            }
        }

        [Fact]
        public void SendPluSendsPlus1To200()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnSendPLU");
                // A PLU record starts with a 4-digit department and a 6-digit number, the 10
                // characters the stub keys a PLU on; 0001000007 is department 1, PLU 7, and the
                // 200 sends stay in order because no two share a key.
                Assert.Equal(Enumerable.Range(1, 200).Select(n => string.Format("0001{0:000000}", n)), w.Records(98).Select(r => r.Substring(0, 10)));
                Assert.Equal("Send PLU- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void GetPluWritesEveryPluOfTheScale()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnSendPLU");
                w.Run("btnGetPLU");
                // The stub answers a PLU request by position, the requested number minus one, and
                // answers 99 past the end, so the 200 stored records give 200 lines.
                string[] lines = File.ReadAllLines(w.GetData("PLUData.txt"));
                Assert.Equal(200, lines.Length);
                Assert.Equal("7", lines[6].Split(',')[1]);
                Assert.Equal(new[] { "123456789012", "02" }, lines[6].Split(',').Skip(52).Take(2));
                Assert.Equal("Get PLU- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        /// <summary>
        /// pluKeys and functionKeys are the data types the layout's two key tables are stored
        /// under, 0 meaning that no function-key table is sent; keys is how many lines Get Keypad
        /// writes, and line is one of them.
        /// </summary>
        [Theory]
        [InlineData("rdPole", "5200", 79, 80, 72, "Key:1   Normal : 065535-000001   Shift : 065535-000073")]
        [InlineData("rdBench", "5200", 187, 188, 54, "Key:10   Normal : 000513-000010   Shift : 065535-000064")]
        [InlineData("rdBench", "5000", 77, 78, 48, "Key:48   Normal : 000088-000048   Shift : 065535-000096")]
        [InlineData("rdHanging", "5200", 81, 82, 72, "Key:72   Normal : 065535-000072   Shift : 065535-000144")]
        [InlineData("rdDouble", "5200", 171, 172, 76, "Key:76   Normal : 065535-000148   Shift : 000000-000000")]
        [InlineData("rd7200UType", "5200", 79, 80, 72, "Key:2   Normal : 065535-000002   Shift : 065535-000074")]
        [InlineData("rdSelf_7x4", "5200", 169, 0, 196, "Key:196  : 000196")]
        public void SendKeypadThenGetKeypadReadsTheKeyTableBack(string layout, string model, int pluKeys, int functionKeys, int keys, string line)
        {
            using (var w = new ScaleWindow())
            {
                w.Check(layout);
                // The model cell changes the tables: Bench with model 5000 uses types 77 and 78
                // and reads 48 keys, where model 5200 uses 187 and 188 and reads 54.
                w.Grid.Rows[0].Cells[2].Value = model;
                w.Run("btnSendKeypad");
                // Each table is one stored record; for types 77, 78, 187 and 188 the stub pads
                // each half of a line shorter than 864 characters to 432 with zeros before storing
                // it.
                Assert.Single(w.Records(pluKeys));
                Assert.Equal(functionKeys == 0 ? 0 : 1, w.Records(functionKeys).Length);
                // A layout with no function-key table ends with the PLU key message, the others
                // with the function key message.
                Assert.StartsWith(functionKeys == 0 ? "PLU Key- IP:" : "Function Key- IP:", w.Log[w.Log.Length - 2]);

                w.Run("btnGetKeypad");
                string[] lines = File.ReadAllLines(w.GetData("KeyData.txt"));
                Assert.Equal(keys, lines.Length);
                Assert.Contains(line, lines);
            }
        }

        [Theory]
        [InlineData("btnSendLabelMsg", 15, "Sale Message")]
        [InlineData("btnScrollMsg", 203, "Scroll Message")]
        [InlineData("btnSendStore", 26, "Store")]
        [InlineData("btnSendUser", 29, "User")]
        [InlineData("btnSendDiscount", 216, "Discount")]
        [InlineData("btnSendNutri", 201, "Nutrition fact")]
        [InlineData("btnSendKrSlaughter", 87, "Send SlaughterHouse")]
        [InlineData("btnSendKrTraceability", 186, "Send Individual")]
        [InlineData("btnSendGrade", 108, "Send Grade")]
        [InlineData("btnSendOrigin", 16, "Send Origin")]
        public void EachRecordSendStoresItsRecord(string button, int dataType, string message)
        {
            using (var w = new ScaleWindow())
            {
                w.Run(button);
                // Each of these jobs sends one record, numbered 000001, so the data type's file
                // holds exactly that line.
                Assert.StartsWith("000001", w.Records(dataType).Single());
                Assert.Equal(message + "- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void SendIngredientSendsIngredients1To10()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnSendIngredient");
                // Ten records, numbered 000001 to 000010 in send order, under data type 20.
                Assert.Equal(Enumerable.Range(1, 10).Select(n => n.ToString("000000")), w.Records(20).Select(r => r.Substring(0, 6)));
                Assert.Equal("Send Ingredient- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void DeleteOnePluDeletesTheTypedPluOrFails()
        {
            using (var w = new ScaleWindow())
            {
                // Two records share PLU 7 under departments 2 and 1, so the delete has to match on
                // both.
                w.Give(98, "0001000001 first", "0002000007 seventh", "0001000007 other");
                w.Find<TextBox>("tbDeleteOnePLUNo").Text = "7";
                w.Find<TextBox>("tbDeleteOnePLUDept").Text = "2";
                // The stub moves the 4 characters after the request's 6-digit number in front of
                // it, so PLU 7 in department 2 becomes the key 0002000007 and removes only the
                // seventh record.
                w.Run("btnDeleteOnePLU");
                Assert.Equal("Delete PLU- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
                Assert.Equal(new[] { "0001000001 first", "0001000007 other" }, w.Records(98));

                // Repeating the delete finds nothing; the stub answers 1002 when no record was
                // removed, and the window logs Fail.
                w.Run("btnDeleteOnePLU");
                Assert.Equal("Fail  IP:" + Ip, w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void DeleteAllPluLeavesNoPluToGet()
        {
            using (var w = new ScaleWindow())
            {
                w.Give(98, "0001000001 first", "0001000002 second");
                w.Run("btnDeleteAllPLU");
                // Skip(1) drops the connect state line; the deleting notice, the completion and
                // the disconnect follow it.
                Assert.Equal(new[] { "Deleteing PLU- IP:" + Ip, "Delete PLU- IP:" + Ip + "  Completed", "Disconnected  IP:" + Ip }, w.Log.Skip(1));

                // The stub empties the PLU file on a delete-all, so the first Get PLU request
                // already answers 99; the job still completes and writes no PLUData.txt.
                w.Run("btnGetPLU");
                Assert.Equal("Get PLU- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
                Assert.False(File.Exists(w.GetData("PLUData.txt")));
            }
        }

        /// <summary>
        /// Each entry gives the data type, the check box that selects it and the GetData file its
        /// report is written to; tax comes last.
        /// </summary>
        static readonly string[][] Reports =
        {
            new[] { "215", "ckScale", "Report_Scale.txt" }, new[] { "45", "ckPLU", "Report_PLU.txt" },
            new[] { "212", "ckDept", "Report_Dept.txt" }, new[] { "213", "ckGroup", "Report_Group.txt" },
            new[] { "214", "ckTime", "Report_Hourly.txt" }, new[] { "211", "ckClerk", "Report_Clerk.txt" },
            new[] { "49", "ckTax", "Report_Tax.txt" },
        };

        /// <summary>A report record: its order, its period, then digits (scale mode 1 at byte 28).</summary>
        internal static string Report(int order, string period, int mode = 1)
        {
            // Characters 0-5 hold the order, 6-7 the period, then 20 fixed digits, 28-33 the mode,
            // and zeros up to 600; Report(2, "01") begins 00000201.
            return string.Format("{0:000000}{1}00000020261214120000{2:000000}", order, period, mode).PadRight(600, '0');
        }

        [Fact]
        public void GetReportReadsEachCheckedTypeOfThePeriodInOrder()
        {
            using (var w = new ScaleWindow())
            {
                foreach (string[] report in Reports)
                {
                    // Each type gets orders 1 and 2 of period 00 and order 1 of period 01; the
                    // stub returns the first record of the asked period whose order is at least
                    // the asked one, so orders 1 and 2 of period 00 come back, and the period 01
                    // record does not.
                    w.Give(int.Parse(report[0]), Report(1, "00"), Report(1, "01"), Report(2, "00"));
                    w.Check(report[1]);
                }
                // The tax type is given again with characters 36 to 45 of its second record
                // changed, to show that they come out as the eighth field of that line.
                w.Give(49, Report(1, "00"), Report(1, "01"), Report(2, "00").Remove(36, 10).Insert(36, "9999999999"));
                w.Run("btnGetReport");
                foreach (string[] report in Reports)
                    Assert.Equal(new[] { "1", "2" }, File.ReadAllLines(w.GetData(report[2])).Select(l => l.Split(',')[0]));
                Assert.Equal("9999999999", File.ReadAllLines(w.GetData("Report_Tax.txt"))[1].Split(',')[7]);
                // All checked types are read over one connection, so the log has one disconnect,
                // and tax, last in the list, is the last completion.
                Assert.Equal(1, w.Log.Count(l => l.StartsWith("Disconnected")));
                Assert.Equal("Report_Tax- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
            }
        }

        [Fact]
        public void GetReportWithNoTypeCheckedAsksForOne()
        {
            using (var w = new ScaleWindow())
            {
                w.Find<Button>("btnGetReport").PerformClick();
                // With nothing checked the prompt is logged during the click itself, so the log is
                // read without pumping; it is the only line, so no connection state was logged.
                Assert.Equal(new[] { "Select reports" }, w.Log);
            }
        }

        [Theory]
        [InlineData("rdDeleteX1", 0, 1)]
        [InlineData("rdDeleteX2", 1, 0)]
        [InlineData("rdDeleteAll", 0, 0)]
        public void DeleteReportRemovesTheChosenPeriod(string period, int x1Left, int x2Left)
        {
            using (var w = new ScaleWindow())
            {
                w.Give(45, Report(1, "00"), Report(1, "01"));
                w.Give(215, Report(1, "00"), Report(1, "01"));
                w.Check(period);
                // The stub treats the delete as data type 30: it removes the records of the period
                // sent from every report type, or every record when 02 is sent, so the three
                // choices clear period 00, period 01 and both.
                w.Run("btnDeleteReport");
                Assert.Equal("Delete Report- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);
                // Only the scale report is counted here; the PLU report got the same delete.
                Assert.Equal(new[] { x1Left, x2Left }, new[] { "00", "01" }.Select(p => w.Records(215).Count(r => r.Substring(6, 2) == p)));

                w.Check("ckPLU");
                w.Run("btnGetReport");
                // Get Report reads period 00 only, so Report_PLU.txt is written only when the
                // period 00 records survive, the X2 case.
                Assert.Equal(x1Left == 1, File.Exists(w.GetData("Report_PLU.txt")));
            }
        }

        [Fact]
        public void SendImageFtpPutsTheTenPictures()
        {
            using (var w = new ScaleWindow())
            {
                // The stub drops a drive letter from the path it is sent and reads the rest under
                // the working directory, so pictures made here in the test's folder stand where a
                // Windows path under Users\Public\Pictures\Sample Pictures points.
                string pictures = Path.Combine(w.Dir, "Users", "Public", "Pictures", "Sample Pictures");
                Directory.CreateDirectory(pictures);
                for (int n = 1; n <= 10; n++)
                    File.WriteAllText(Path.Combine(pictures, "test" + n + ".jpg"), "picture " + n);
                w.Check("rdSelf_9x6");
                // A self layout enables the image button; this job ends with FTP Disconnected
                // instead of the default marker.
                w.Run("btnSendImage", "FTP Disconnected");
                for (int n = 1; n <= 10; n++)
                    Assert.Equal("picture " + n, File.ReadAllText(w.Scale(Path.Combine("image", "test" + n + ".jpg"))));
                Assert.Equal("Put File- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);

                File.Delete(Path.Combine(pictures, "test4.jpg"));
                w.Run("btnSendImage", "FTP Disconnected");
                // Without test4 the fourth put fails (1012 in the stub); the log gives a count of
                // 3 and then the FTP failure, both ahead of the final disconnect.
                Assert.Equal(new[] { "Put file- IP:" + Ip + "  Count:3", "FTP Fail  IP:" + Ip }, w.Log.Skip(w.Log.Length - 3).Take(2));
            }
        }

        [Fact]
        public void SendProductNoThenGetProductNoReadsThePageBack()
        {
            using (var w = new ScaleWindow())
            {
                w.Check("rdSelf_8x5");
                w.Run("btnSendProductNo");
                Assert.Equal("Prodeuc No. Key- IP:" + Ip + "  Completed", w.Log[w.Log.Length - 2]);

                w.Run("btnGetProductNo");
                string[] lines = File.ReadAllLines(w.GetData("KeyProductData.txt"));
                Assert.Equal(200, lines.Length);
                Assert.Equal("Key:200  : 001200", lines[199]);
            }
        }

        [Theory]
        [InlineData("rdSelf_7x4", 196, 179)]
        [InlineData("rdSelf_8x5", 200, 179)]
        [InlineData("rdSelf_9x6", 162, 179)]
        [InlineData("rd7200UType", 1, 185)]
        public void SendDesignSendsOneDesignAKey(string layout, int keys, int dataType)
        {
            using (var w = new ScaleWindow())
            {
                w.Check(layout);
                w.Run("btnSendDesign");
                // The key count is logged two lines before the disconnect.
                Assert.Equal("Send Key Design- IP:" + Ip + "  Key No:" + keys, w.Log[w.Log.Length - 3]);
                // Characters 8 to 11 of a design record hold its key number, inside the 12
                // characters the stub keys types 179 and 185 on, so each key keeps its own record
                // instead of replacing the previous one.
                Assert.Equal(Enumerable.Range(1, keys).Select(k => k.ToString("0000")),
                    w.Records(dataType).Select(r => r.Substring(8, 4)));
            }
        }

        [Fact]
        public void ClearStateEmptiesTheLog()
        {
            using (var w = new ScaleWindow())
            {
                w.Run("btnGetVersion");
                // Clear State is checked without pumping, since it only empties the list.
                w.Find<Button>("btnClearState").PerformClick();
                Assert.Empty(w.Log);
            }
        }
    }
}
