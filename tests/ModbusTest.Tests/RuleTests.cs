/*
 * The tests pin down Form1's error paths and limits through the same Window helpers. They cover
 * unreachable addresses, refused and slow reads, miscompares, address files, constant runs after a
 * failure, and the clamping of boxes and of the read and write check boxes. Message texts are
 * matched whole, and counters and colours are read from the controls.
 */
namespace ModbusTest.Tests
{
    using System.IO;
    using Xunit;
    /// <summary>
    /// The rules and error paths the jobs rest on
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void AnAddressWithNoDeviceIsNotAvailableAndClosesThePort()
        {
            Window.Run(form =>
            {
                form.Type("IPAddressBox4", "2");
                Assert.Equal("The address is not available.  Please double-check IP address.", form.Press("ReadModbus")[0]);
                Assert.Equal("Port Closed", form.Text("Status"));
            });
        }

        [Fact]
        public void IncrementAddsOneMoreEachWriteAndAnEmptyWriteSendsNothing()
        {
            Window.Run(form =>
            {
                form.Type("ModbusWriteAddress", "45");
                form.Type("ModbusWriteData", "5\r\n");
                // With IncrementWriteData ticked, each write after the first sends one more than
                // the last: 5, then 6.
                form.Tick("IncrementWriteData", true);
                form.Press("WriteModbus");
                Assert.Equal(5, Window.DeviceRead(45, 1)[0]);
                form.Press("WriteModbus");
                Assert.Equal(6, Window.DeviceRead(45, 1)[0]);
                // An empty data box sends nothing, so WriteCounter stays at 2 and register 45
                // keeps 6.
                form.Type("ModbusWriteData", "");
                Assert.Equal(new[] { "Write size must be between 1 and 123 inclusive" }, form.Press("WriteModbus"));
                Assert.Equal("2", form.Text("WriteCounter"));
                Assert.Equal(6, Window.DeviceRead(45, 1)[0]);
            });
        }

        [Fact]
        public void DataChangedBehindTheProgramCountsAMiscompareOnItsOffset()
        {
            // Register 150, offset 2 at 50 plus 100, is seeded with 99, which the program never
            // writes.
            Window.DeviceWrite(150, 99);
            Window.Run(form =>
            {
                form.Type("ModbusAddress", "50");
                form.Type("ModbusWriteAddress", "50");
                form.Type("WordCount", "1");
                form.Type("Offset2", "100");
                form.Type("ModbusWriteData", "11\r\n");
                form.Tick("DataCompare", true);
                form.Tick("DoWrites", true);
                // The first press writes 11 at 50 and reads it through offset 1. The second, with
                // writes off, reads 150 through offset 2, whose 99 differs from the 11 last
                // written, so only offset 2 counts a miscompare, in red.
                form.Press("ReadModbus");
                form.Tick("DoWrites", false);
                form.Press("ReadModbus");
                Assert.Equal("0", form.Text("port1Miscompares"));
                Assert.Equal("1", form.Text("port2Miscompares"));
                Assert.Equal(System.Drawing.Color.Red, form.Get<System.Windows.Forms.Control>("port2Miscompares").BackColor);
            });
        }

        [Fact]
        public void AddressFileReadsTaggedLinesJoinsHighWithLowShows65535AsDashesAndNeedsTheFile()
        {
            Window.DeviceWrite(70, 0x0000, 0x3FC0, 65535, 12);
            string addresses = Path.GetTempFileName();
            string log = Path.GetTempFileName();
            // Text before a tab is a tag. Low Word 70 and High Word 71 join into 0x3FC00000, or
            // 1.5, on the high word's line, and 65535 at 72 shows as dashes.
            File.WriteAllText(addresses, "Low Word\t70\nHigh Word\t71\n72\n73\n");
            Window.Run(form =>
            {
                form.Type("AddFilePath", addresses);
                form.Type("LogFilePath", log);
                form.Type("ReadInterval", "1");
                form.Tick("ReadAddressFile", true);
                form.Press("ReadModbus");
                Assert.Equal(new[] { "70 = 00000  0x0000", "71 = 16320  0x3FC0  1.5", "72 = ------", "73 = 00012  0x000C" }, File.ReadAllLines(log));
                form.Type("AddFilePath", addresses + ".missing");
                form.Tick("ReadAddressFile", true);
                Assert.Equal(new[] { "Unable to find address file, or unable to open output file.  Please verify address file exists, and output file is writable." }, form.Press("ReadModbus"));
                // The failed file run adds nothing to the 4 reads of the first file.
                Assert.Equal("4", form.Text("ReadCounter"));
            });
        }

        [Fact]
        public void AFailureBeforeAnyGoodReadClosesThePort()
        {
            Window.Run(form =>
            {
                // With no good read since opening, the refusal closes the port and counts no port
                // error.
                form.Type("ModbusAddress", "65535");
                Assert.Equal(new[] { "Unable to do Modbus Read.  Please check port settings." }, form.Press("ReadModbus"));
                Assert.Equal("Port Closed", form.Text("Status"));
                Assert.Equal("0", form.Text("Port1Errors"));
            });
        }

        [Fact]
        public void AConstantRunAfterAFailedFirstOpenKeepsTheWindowUntilStop()
        {
            Window.Run(form =>
            {
                form.Type("IPAddressBox4", "2");
                form.Tick("ConstantReads", true);
                form.Type("ReadInterval", "1000");
                // The first press shows two boxes, yet the run goes on, with the button reading
                // Stop.
                Assert.Equal(new[] { "The address is not available.  Please double-check IP address.", "Unable to do transfer.  Check port." }, form.Press("ReadModbus"));
                Assert.Equal("Stop", form.Text("ReadModbus"));
                Assert.Equal("Port Closed", form.Text("Status"));
                // Each pass of the run shows its box and holds the window until it is closed; Stop
                // is pressed between two passes.
                Assert.Equal(new[] { "Unable to do Modbus Read.  Please check port settings." }, Window.Closing(shown =>
                {
                    // 200 ms after the first box is well inside the 1000 ms interval, so exactly
                    // one box is expected.
                    Window.WaitFor(() => shown.Count > 0);
                    Window.WaitFor(() => false, 200);
                }));
                form.Press("ReadModbus");
                Assert.Equal("Read", form.Text("ReadModbus"));
                // After Stop, two seconds, or two intervals, pass with no box.
                Assert.Empty(Window.Closing(shown => Window.WaitFor(() => false, 2000)));
            });
        }

        [Fact]
        public void AFailureNoFasterThanTimeoutCountsATimeoutInRed()
        {
            Window.Run(form =>
            {
                form.Press("ReadModbus");
                // TimeOut 0 makes any failure at least as slow as the timeout, so the refusal
                // counts in Timeout1 instead of Port1Errors.
                form.Type("TimeOut", "0");
                form.Type("ModbusAddress", "65535");
                form.Press("ReadModbus");
                Assert.Equal("1", form.Text("Timeout1"));
                Assert.Equal(System.Drawing.Color.Red, form.Get<System.Windows.Forms.Control>("Timeout1").BackColor);
                Assert.Equal("0", form.Text("Port1Errors"));
            });
        }

        [Fact]
        public void StopOnErrorEndsAConstantRun()
        {
            Window.Run(form =>
            {
                form.Press("ReadModbus");
                form.Type("ModbusAddress", "65535");
                form.Tick("ConstantReads", true);
                form.Type("ReadInterval", "1000");
                form.Press("ReadModbus");
                Assert.Equal("Stop", form.Text("ReadModbus"));
                // The run is expected to end by itself after one failing pass, with the button
                // back at Read within WaitFor's 5000 ms.
                Assert.True(Window.WaitFor(() => form.Text("ReadModbus") == "Read"));
                Assert.Equal("1", form.Text("Port1Errors"));
            });
        }

        [Fact]
        public void WatchdogMarksASlowGoodReadInTheWatchdogColourOnEveryOffset()
        {
            Window.Run(form =>
            {
                // A watchdog of 0 makes every good read slow. With offsets 10, 20 and 30 set, the
                // four presses visit offsets 1 to 4, and each marks its own counter.
                form.Type("watchDog", "0");
                form.Type("Offset2", "10");
                form.Type("Offset3", "20");
                form.Type("Offset4", "30");
                for (int offset = 1; offset <= 4; offset++)
                {
                    form.Press("ReadModbus");
                    Assert.Equal("1", form.Text("Timeout" + offset));
                    Assert.Equal(form.Get<System.Windows.Forms.Control>("label16").ForeColor, form.Get<System.Windows.Forms.Control>("Timeout" + offset).BackColor);
                }
            });
        }

        [Fact]
        public void EmptyBoxesTakeOneAndOneOfReadAndWriteStaysTicked()
        {
            Window.Run(form =>
            {
                foreach (string box in new[] { "ModbusAddress", "WordCount", "ReadInterval" })
                {
                    form.Type(box, "");
                    Assert.Equal("1", form.Text(box));
                }
                form.Type("WordCount", "200");
                // 125 is the most a holding-register read may ask for, and also the device's limit
                // for function 3.
                Assert.Equal("125", form.Text("WordCount"));
                foreach (string box in new[] { "WordCount", "ReadInterval" })
                {
                    form.Type(box, "a");
                    Assert.Equal("1", form.Text(box));
                }
                // In the cases tried, one of DoReads and DoWrites stays ticked: unticking the only
                // ticked one is undone, and the button names the jobs ticked.
                form.Tick("DoReads", false);
                Assert.True(form.Get<System.Windows.Forms.CheckBox>("DoReads").Checked);
                form.Tick("DoWrites", true);
                Assert.Equal("WriteRead", form.Text("ReadModbus"));
                form.Tick("DoReads", false);
                Assert.Equal("Write", form.Text("ReadModbus"));
                form.Tick("DoWrites", false);
                Assert.True(form.Get<System.Windows.Forms.CheckBox>("DoWrites").Checked);
                form.Tick("DoReads", true);
                form.Tick("DoWrites", false);
                Assert.Equal("Read", form.Text("ReadModbus"));
            });
        }
    }
}
