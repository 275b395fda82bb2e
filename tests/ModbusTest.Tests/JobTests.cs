/*
 * Each test drives a new Form1 through Window.Run, sets controls by name, and presses buttons
 * through Press, which closes each message box and returns its text. It then checks the controls,
 * or the device's registers over a connection of its own. The registers sit in one static array
 * for the whole test run, and tests run one at a time, so tests that seed registers use separate
 * addresses.
 */
namespace ModbusTest.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using Xunit;
    /// <summary>
    /// One test for each job of the window, run as a user runs it
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void WriteAndReadShowsTheWrittenFloatAndWord()
        {
            Window.Run(form =>
            {
                form.Tick("DoWrites", true);
                form.Tick("DataCompare", true);
                // 1.5 goes out as a two-word float and 7 as one word, so WordCount 3 reads back
                // exactly what was written. The float ends the second word's line, and the 7 shows
                // in five-digit decimal on the third.
                form.Type("ModbusWriteData", "1.5\r\n7\r\n");
                form.Type("WordCount", "3");
                Assert.Empty(form.Press("ReadModbus"));
                string[] lines = form.Lines("ModbusReadData");
                Assert.EndsWith("  1.5", lines[1]);
                Assert.Contains("00007", lines[2]);
                Assert.Equal("0", form.Text("port1Miscompares"));
                // A read longer than the last write compares only the words written.
                form.Type("ModbusAddress", "20");
                // Only register 20 is written here, while the read still covers three words.
                form.Type("ModbusWriteAddress", "20");
                form.Type("ModbusWriteData", "7\r\n");
                Assert.Empty(form.Press("ReadModbus"));
                Assert.Equal("0", form.Text("port1Miscompares"));
            });
        }

        [Fact]
        public void StartOpensTheMainWindow()
        {
            // The thread is set to STA by hand, as Windows Forms needs, because [STAThread] on
            // Main only takes effect when the runtime starts the process.
            Thread program = new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Form1 form = null;
            Assert.True(Window.WaitFor(() => (form = System.Windows.Forms.Application.OpenForms.OfType<Form1>().FirstOrDefault()) != null && form.Visible));
            Assert.Equal("ModbusTcpTest", form.Text);
            // Close is posted to the program's own thread. Closing the main form ends
            // Application.Run, so Main returns and the join must finish within 5 seconds.
            form.BeginInvoke(new Action(form.Close));
            Assert.True(program.Join(5000));
        }

        [Fact]
        public void ReadOpensThePortAndResetsTheCounters()
        {
            Window.Run(form =>
            {
                // Typing a nonzero count first shows that opening the port resets the counters.
                // The status text keeps its trailing space.
                form.Type("Port1Errors", "3");
                Assert.Empty(form.Press("ReadModbus"));
                Assert.Equal("IP Address 127.0.0.1 Open ", form.Text("Status"));
                Assert.Equal("0", form.Text("Port1Errors"));
            });
        }

        [Fact]
        public void ReadListsEachWordInDecimalAndHexAndEachPairAsAFloatInEitherOrder()
        {
            // With lowHigh ticked, a float takes its low word first, so 30 and 31 make 0x3FC00000,
            // which is 1.5, shown on 31's line. Unticked, 32 and 33 are read high word first as
            // 0x40200000, which is 2.5, shown on 33's line.
            Window.DeviceWrite(30, 0x0000, 0x3FC0, 0x4020, 0x0000);
            Window.Run(form =>
            {
                form.Type("ModbusAddress", "30");
                form.Type("WordCount", "4");
                form.Press("ReadModbus");
                Assert.Equal(new[] { "30 = 00000  0x0000", "31 = 16320  0x3FC0  1.5", "32 = 16416  0x4020" }, form.Lines("ModbusReadData").Take(3));
                Assert.Equal("1", form.Text("ReadCounter"));
                form.Tick("lowHigh", false);
                form.Press("ReadModbus");
                Assert.Equal("33 = 00000  0x0000  2.5", form.Lines("ModbusReadData")[3]);
            });
        }

        [Fact]
        public void WriteOnceWritesWholeNumbersAndFloatsInLhOrder()
        {
            Window.Run(form =>
            {
                form.Type("ModbusWriteAddress", "40");
                // A return typed under Mono ends the line with "\n" alone.
                form.Type("ModbusWriteData", "1.5\n7\n");
                Assert.Empty(form.Press("WriteModbus"));
                Assert.Equal("Word Count: 3", form.Text("WriteWordCount"));
                Assert.Equal("1", form.Text("WriteCounter"));
                // Low word first: 0x0000 at 40, 0x3FC0 at 41, then 7 at 42.
                Assert.Equal(new ushort[] { 0x0000, 0x3FC0, 7 }, Window.DeviceRead(40, 3));
            });
        }

        [Fact]
        public void ConstantRunRepeatsUntilStop()
        {
            Window.Run(form =>
            {
                form.Tick("ConstantReads", true);
                form.Type("ReadInterval", "500");
                int passThread = 0;
                // Records which thread last changed ReadCounter, to compare with the window's
                // thread below.
                form.Get<System.Windows.Forms.Control>("ReadCounter").TextChanged += (sender, e) => passThread = Thread.CurrentThread.ManagedThreadId;
                form.Press("ReadModbus");
                Assert.Equal("Stop", form.Text("ReadModbus"));
                Assert.True(Window.WaitFor(() => int.Parse(form.Text("ReadCounter")) >= 3));
                // The passes touch the controls on the window's own thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, passThread);
                // WaitFor with a condition that never holds only pumps messages for the given
                // time. After Stop, a second with ReadCounter unchanged, two intervals, shows that
                // no pass runs.
                Window.WaitFor(() => false, 100);
                form.Press("ReadModbus");
                Assert.Equal("Read", form.Text("ReadModbus"));
                Window.WaitFor(() => false, 200);
                string count = form.Text("ReadCounter");
                Window.WaitFor(() => false, 1000);
                Assert.Equal(count, form.Text("ReadCounter"));
            });
        }

        [Fact]
        public void ReadsRotateThroughTheOffsetsUpToTheFirst65535()
        {
            Window.DeviceWrite(5, 11);
            Window.DeviceWrite(105, 22);
            Window.Run(form =>
            {
                form.Type("ModbusAddress", "5");
                form.Type("WordCount", "1");
                form.Type("Offset2", "100");
                form.Type("Offset4", "300");
                // Offset4 holds 300, yet the third press is expected at offset 1 again. By the
                // test's name, the rotation stops at the first offset holding 65535, which the
                // untouched Offset3 is expected to hold.
                foreach (string[] shown in new[] { new[] { "Offset 1 Read Data", "5 = 00011" }, new[] { "Offset 2 Read Data", "105 = 00022" }, new[] { "Offset 1 Read Data", "5 = 00011" } })
                {
                    form.Press("ReadModbus");
                    Assert.Equal(shown[0], form.Text("ReadDataLabel"));
                    Assert.StartsWith(shown[1], form.Lines("ModbusReadData")[0]);
                }
            });
        }

        [Fact]
        public void RandomReadLengthReadsOneToWordCountWords()
        {
            Window.Run(form =>
            {
                form.Type("WordCount", "3");
                form.Tick("RandomLengths", true);
                HashSet<int> lengths = new HashSet<int>();
                for (int i = 0; i < 40; i++)
                {
                    form.Press("ReadModbus");
                    // Blank lines, such as one after a final line break, are not counted, leaving
                    // one line per word read.
                    lengths.Add(form.Lines("ModbusReadData").Count(line => line != ""));
                }
                Assert.Equal(new[] { 1, 2, 3 }, lengths.OrderBy(n => n));
            });
        }

        [Fact]
        public void AddressesFromFileLogsOneRegisterForEachLine()
        {
            Window.DeviceWrite(60, 33, 44, 55);
            string addresses = Path.GetTempFileName();
            string log = Path.GetTempFileName();
            File.WriteAllText(addresses, "60\n61\n62\n");
            Window.Run(form =>
            {
                form.Type("AddFilePath", addresses);
                form.Type("LogFilePath", log);
                // The log is read as soon as Press returns, so the whole file is expected to be
                // done by then.
                form.Type("ReadInterval", "1");
                form.Tick("ReadAddressFile", true);
                Assert.Empty(form.Press("ReadModbus"));
                Assert.Equal(new[] { "60 = 00033  0x0021", "61 = 00044  0x002C", "62 = 00055  0x0037" }, File.ReadAllLines(log));
                Assert.EndsWith("File operation complete.", form.Text("ErrorLog"));
            });
        }

        [Fact]
        public void AfterAGoodReadARefusedReadCountsOnePortErrorWithLogOrWithout()
        {
            Window.Run(form =>
            {
                // A good read comes first, since a failure before any good read closes the port
                // without counting an error.
                form.Press("ReadModbus");
                // The device answers code 2 when start plus count passes 65536, so a read of two
                // or more words here is refused.
                form.Type("ModbusAddress", "65535");
                Assert.Empty(form.Press("ReadModbus"));
                Assert.Equal("1", form.Text("Port1Errors"));
                Assert.Equal(System.Drawing.Color.Red, form.Get<System.Windows.Forms.Control>("Port1Errors").BackColor);
                string log = form.Text("ErrorLog");
                // Splitting on the text and skipping the first piece leaves one piece per
                // occurrence, so the error was logged once.
                Assert.Single(log.Split(new[] { "Modbus exception code 2" }, StringSplitOptions.None).Skip(1));
                form.Tick("LogErrors", false);
                form.Press("ReadModbus");
                Assert.Equal("2", form.Text("Port1Errors"));
                Assert.Equal(log, form.Text("ErrorLog"));
                Assert.Equal("0", form.Text("Timeout1"));
            });
        }

        [Fact]
        public void ClearCountersAndANewAddressZeroCountersAndColours()
        {
            Window.Run(form =>
            {
                // Reading 0 first gives the good read that makes the refusal at 65535 count. 0 is
                // typed each time because the previous call leaves 65535 in the box.
                Action fail = () =>
                {
                    form.Type("ModbusAddress", "0");
                    form.Press("ReadModbus");
                    form.Type("ModbusAddress", "65535");
                    form.Press("ReadModbus");
                    Assert.Equal("1", form.Text("Port1Errors"));
                };
                fail();
                Action zeroed = () =>
                {
                    Assert.Equal("0", form.Text("Port1Errors"));
                    Assert.Equal("0", form.Text("ReadCounter"));
                    Assert.Equal(System.Drawing.Color.White, form.Get<System.Windows.Forms.Control>("Port1Errors").BackColor);
                };
                form.Press("ClearCounters");
                zeroed();
                Assert.Equal("", form.Text("ErrorLog"));
                fail();
                // A new IP address is expected to zero the counters and colours too.
                form.Type("IPAddressBox4", "2");
                zeroed();
            });
        }

        [Fact]
        public void ClosePortClosesAndTheNextReadOpensAgain()
        {
            Window.Run(form =>
            {
                // ReadCounter shows 1 after two reads because the reopening read resets the
                // counters before counting itself.
                form.Press("ReadModbus");
                form.Press("ClosePort");
                Assert.Equal("Port Closed", form.Text("Status"));
                Assert.Empty(form.Press("ReadModbus"));
                Assert.Equal("IP Address 127.0.0.1 Open ", form.Text("Status"));
                Assert.Equal("1", form.Text("ReadCounter"));
            });
        }

        [Fact]
        public void AReadOrWriteAddressThatIsNotANumberFrom0To65535IsSetToZero()
        {
            Window.Run(form =>
            {
                form.Type("ModbusAddress", "abc");
                Assert.Equal(new[] { "Starting address must be a number.  Setting value to zero." }, form.Press("ReadModbus"));
                Assert.Equal("0", form.Text("ModbusAddress"));
                form.Type("ModbusAddress", "70000");
                Assert.Equal(new[] { "Starting address must be between 0 and 65535.  Setting value to zero." }, form.Press("ReadModbus"));
                Assert.Equal("0", form.Text("ModbusAddress"));
                form.Type("ModbusAddress", "1.5");
                Assert.Equal(new[] { "Starting address must be a number.  Setting value to zero." }, form.Press("ReadModbus"));
                Assert.Equal("0", form.Text("ModbusAddress"));
                form.Type("ModbusWriteAddress", "-");
                // Data is given so that only the address check fails.
                form.Type("ModbusWriteData", "7\r\n");
                Assert.Equal(new[] { "Starting write address must be a number.  Setting value to zero." }, form.Press("WriteModbus"));
                Assert.Equal("0", form.Text("ModbusWriteAddress"));
            });
        }
    }
}
