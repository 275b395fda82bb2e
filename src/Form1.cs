/*
 * A test form for Modbus TCP holding registers. It joins the four address boxes into an IPv4
 * address, opens a TcpClient on port 502 and wraps it in a ModbusIpMaster. It then writes words
 * parsed from the write-data box, reads a run of registers, or does both, and shows each read word
 * in decimal and hex, with pairs also shown as a float. A click runs one pass, while constant mode
 * lets timer2 repeat passes and take turns between writing and reading. Fields carry the shared
 * state: slaveNumber picks which of up to four base offsets is added to each address and moves on
 * after each pass; ExpectedData and ExpectedLength hold the last written words for comparison;
 * PortOK decides whether a failure is counted or closes the port. Every counter lives as text in a
 * read-only box and is raised by parsing and re-formatting it.
 */
namespace ModbusTest
{
    using System;
    using Modbus.Device;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;
    using System.Globalization;
    /// <summary>
    /// The modbus application class
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates the form and its controls
        /// </summary>
        public Form1()
        {
            // Builds every control and attaches the Click, TextChanged, Tick and Load handlers, so
            // no handler below can run before this call.
            InitializeComponent();
        }
       
        /// <summary>
        /// Opens the TCP connection to the device
        /// </summary>
        public void InitializePort()
        {
            #region
            // PortInit is true while no connection is open. While it is false, clicks reuse the
            // existing master and skip connecting. ClosePort_Click and the failure paths in the
            // read and write methods set it back to true.
            if (PortInit)
            {
                try
                { 
                    tcpClient = new System.Net.Sockets.TcpClient(IPAddressBox1.Text + "."+IPAddressBox2.Text + "."+IPAddressBox3.Text + "."+IPAddressBox4.Text,502);
                    // Reached only after the connect succeeded, so later clicks skip reconnecting
                    // until something sets the flag again.
                    PortInit = false;
                    // Each new connection zeroes every counter and the read and write tallies.
                    // Unlike ClearCounters, it leaves the box colours and the error log as they
                    // are.
                    Timeout1.Text = "0";
                    Timeout2.Text = "0";
                    Timeout3.Text = "0";
                    Timeout4.Text = "0";
                    Port1Errors.Text = "0";
                    Port2Errors.Text = "0";
                    Port3Errors.Text = "0";
                    Port4Errors.Text = "0";
                    port1Miscompares.Text = "0";
                    port2Miscompares.Text = "0";
                    port3Miscompares.Text = "0";
                    port4Miscompares.Text = "0";
                    ReadCounter.Text = "0";
                    WriteCounter.Text = "0";
                    Status.BackColor = System.Drawing.Color.GreenYellow;
                    Status.Text = "IP Address "+IPAddressBox1.Text + "." + IPAddressBox2.Text + "."+IPAddressBox3.Text + "."+IPAddressBox4.Text+" Open ";
                    

                }
                catch
                {
                    // A master from an earlier session may still exist, so it is disposed before
                    // the failure is reported.
                    if (master!=null)
                        master.Dispose();
                    System.Windows.Forms.MessageBox.Show("The address is not available.  Please double-check IP address.");
                    Status.BackColor = System.Drawing.Color.Red;
                    Status.Text = "Port Closed";
                    // Keeping the flag true makes the next Read or Write click try to connect
                    // again.
                    PortInit = true;
                }
                //create the master and take the base address from the first offset box
                try
                {
                    // Each open makes a new timer2 and attaches the handler to it again, before the
                    // master, so a failed open still leaves a timer. ReadModbus_Click sets its Interval.
                    // Its passes run on the window's thread, between the user's clicks and typing.
                    timer2 = new System.Timers.Timer();
                    timer2.SynchronizingObject = this;
                    timer2.Elapsed += new System.Timers.ElapsedEventHandler(timer2_Elapsed);      
                    // Every later read and write goes through this master, built on whatever
                    // tcpClient holds at this point.
                    master = ModbusIpMaster.CreateIp(tcpClient);
                    // Int32.Parse throws on text that is not a whole number. The catch below then
                    // shows a message in place of ending the click.
                    slaveOffset = Int32.Parse(Offset1.Text);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Unable to do transfer.  Check port.");
                }
            }// end if
#endregion
        }
        /// <summary>
        /// Modbus register write function
        /// </summary>
        public void ModbusWriteRegisters(ref ushort[] ExpectedData, ref int ExpectedLength)
        {
            DateTime start = System.DateTime.Now;
            DateTime stop = new DateTime();
            // validate the write address; a decimal or a lone minus sign passes IsNumber but is
            // no whole number, so it is refused the same way
            int input;
            if (!IsNumber(ModbusWriteAddress.Text) || !int.TryParse(ModbusWriteAddress.Text, out input))
            {
                System.Windows.Forms.MessageBox.Show("Starting write address must be a number.  Setting value to zero.");
                ModbusWriteAddress.Text = "0";
            }

            // After the reset above, the text always parses; the range check is left to catch
            // values that do not fit in 16 bits.
            input = int.Parse(ModbusWriteAddress.Text);
            // Out-of-range text such as "70000" or "-4" is put back to "0", so the UInt16.Parse
            // below cannot fail.
            if (input > 65535 || input < 0)
            {
                System.Windows.Forms.MessageBox.Show("Starting write address must be between 0 and 65535.  Setting value to zero.");
                ModbusWriteAddress.Text = "0";
            }
            // This is the address relative to the base; the base offset for the current slot is
            // added just before the write.
            startAddress = UInt16.Parse(ModbusWriteAddress.Text);
            //calculate the base address from the offset boxes
            if (slaveNumber == 0) 
            {
                // The box for the current rotation slot is parsed here, outside the try, so
                // non-numeric offset text throws out of this method rather than into the error
                // counters.
                slaveOffset = Int32.Parse(Offset1.Text);
            }
            else if (slaveNumber == 1)
            {
                slaveOffset = Int32.Parse(Offset2.Text);
            }
            else if (slaveNumber == 2)
            {
                slaveOffset = Int32.Parse(Offset3.Text);
            }
            else if (slaveNumber == 3)
            {
                slaveOffset = Int32.Parse(Offset4.Text);

            }
            try
            {
                // initialize variables
                UInt16 lowWord = new UInt16();
                UInt16 highWord = new UInt16();
                // The array has 200 slots. The loop stops adding words near 125, and a float
                // always adds two words at once.
                UInt16[] WriteArray = new UInt16[200];
                // The write box holds one value per line, as whole numbers or as decimals.
                string writeText = ModbusWriteData.Text;
                // A typed return gives "\r\n" on Windows and "\n" alone under Mono: both end a line.
                writeText = writeText.Replace("\r\n", "\r").Replace("\n", "\r");
                // parse the data in the data window
                string[] lines = writeText.Split('\r');
                // j counts words stored in WriteArray; i is the line being parsed; q counts loop
                // passes and is the only bound when a line is skipped.
                int j = 0;
                int i = 0;
                int k = 0;
                int q = 0;
                int length = 0;
                // Each numeric line adds 2 to length, because whole numbers also parse in the
                // Float style; any other line adds 1. Length is therefore an upper bound on the
                // words produced. Example: "10\r1.5\r" splits into "10", "1.5", "" and gives
                // length 4, while parsing yields 3 words.
                for (k = 0; k < lines.Length - 1; k++)
                {
                    // The last split piece is left out of the count, because text ending in a
                    // return leaves an empty piece after it.
                    if (isNumeric(lines[k], NumberStyles.Float))
                    {
                        length = length + 2;
                    }
                    else
                    {
                        length = length + 1;
                    }
                }
                // Next(0, length) returns 0 to length-1, so the new length falls between 1 and
                // length and is then raised to at least 2. Example: length 8 and a draw of 5 give
                // 3. Lengths of 2 or less are never shortened.
                if (RandomWriteLengths.Checked && length > 2)
                {
                    length = length - myRandom.Next(0, length);
                    if(length<2)
                    {
                        length = 2;
                    }
                }
                //parse up to 125 data points
                while (q < 200 && j < 126 && j < length)
                {
                    // "1.5" parses as Float but not as Integer, so it takes this two-word branch;
                    // "10" parses as both and goes to the one-word branch. A line matching neither
                    // moves neither i nor j, so the loop then runs on until q reaches 200.
                    if (isNumeric(lines[i], NumberStyles.Float) && !isNumeric(lines[i], NumberStyles.Integer))
                    {
                        // CalcHex splits the single-precision bit pattern into its upper and lower
                        // 16 bits. A parse failure there yields two zero words.
                        CalcHex(lines[i], out highWord, out lowWord);
                        #region 
                        // With LH Order checked, the low word goes to the lower register. Example:
                        // 1.5 is 0x3FC00000, so checked it stores 0x0000 then 0x3FC0, and
                        // unchecked it stores 0x3FC0 then 0x0000.
                        if (lowHigh.Checked)
                        {
                            WriteArray[j++] = lowWord;
                            WriteArray[j++] = highWord;
                        }
                        else
                        {
                            WriteArray[j++] = highWord;
                            WriteArray[j++] = lowWord;
                        }
                        i++;
                        #endregion
                    }
                    else if (isNumeric(lines[i], NumberStyles.Number))
                    {
                        // WriteIncrementValue is a byte field that keeps its value across calls
                        // and rises by one per whole-number word, wrapping from 255 to 0. Example:
                        // "100" with the value at 3 writes 103, and the next word gets +4. The
                        // cast to UInt16 wraps the sum, so 65535 + 1 becomes 0.
                        if (IncrementWriteData.Checked)
                        {
                            WriteArray[j] = (UInt16)(UInt16.Parse(lines[i]) + WriteIncrementValue);
                            WriteIncrementValue = (byte)(WriteIncrementValue + 1);
                            j++;
                            i++;
                        }
                        else
                        {
                            // UInt16.Parse throws on text such as "-5" or "70000". The exception
                            // lands in the catch below and is counted or closes the port,
                            // depending on PortOK.
                            WriteArray[j] = UInt16.Parse(lines[i]);
                            j++;
                            i++;
                        }
                    }
                    // q rises on every pass, including passes that consume no line.
                    q++;
                }
                // Transfer orig Array Data to a new array so it doesn't get trashed
                UInt16[] ExpData = new UInt16[j];
                // The array is trimmed to the j words actually produced. ExpData is a separate
                // copy handed to the master and saved as the expected data.
                System.Array.Resize(ref WriteArray, j);
                WriteArray.CopyTo(ExpData,0);
                // Only 1 to 123 words are sent. An empty result, such as a single value with no
                // closing return, shows the message in place of writing.
                if (ExpData.Length > 0 && ExpData.Length < 124)
                {
                    // write data to modbus
                    this.WriteWordCount.Text = "Word Count: " + ExpData.Length.ToString();
                    start = System.DateTime.Now;
                    if (slaveNumber == 0)
                    {
                        // The offset is added in 16-bit arithmetic, so the address wraps: 65000
                        // plus an offset of 1000 gives 464. The offset box is parsed again here,
                        // and text like "-1" throws.
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset1.Text)));
                    }
                    else if(slaveNumber == 1)
                    {
                        startAddress = (UInt16)(startAddress +(UInt16.Parse(Offset2.Text)));
                    }
                    else if (slaveNumber == 2)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset3.Text)));
                    }
                    else if (slaveNumber == 3)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset4.Text)));
                    }
                    // All words go out in one multiple-register write starting at the summed
                    // address.
                    master.WriteMultipleRegisters(startAddress, ExpData);
                    // The write tally is stored as label text and raised by parsing it back.
                    WriteCounter.Text = ((int.Parse(WriteCounter.Text)+1).ToString());
             
                    stop = System.DateTime.Now;

                    // A transfer that succeeds but takes longer than the watchdog setting counts
                    // as a blue timeout for the current slot. Example: with 1000 in the box, a
                    // 1200 ms write raises the count and the data is still kept as expected.
                    if ((stop - start).TotalMilliseconds > Int32.Parse(watchDog.Text))
                    {
                        logTimeout(true);

                    }
                    // The expected data changes only after a successful write. Words past
                    // ExpectedLength in the 125-word array keep older values, but the read compare
                    // stops at ExpectedLength.
                    ExpData.CopyTo(ExpectedData, 0);
                    ExpectedLength = ExpData.Length;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Write size must be between 1 and 123 inclusive");
                }

            }

            catch (Exception except)
            {
                // PortOK becomes true only after a successful read and goes false when an address
                // box changes. Until a read has succeeded, a write failure closes the port here
                // rather than being counted.
                if (PortOK)
                {
                    stop = System.DateTime.Now;
                    // A failure faster than the TimeOut box counts as a port error, and logError
                    // may stop the run; a slower one counts as a red timeout. Example: with 1000
                    // ms, a failure after 300 ms is an error and one after 1500 ms is a timeout.
                    if ((stop - start).TotalMilliseconds < Int32.Parse(TimeOut.Text))
                    {
                        if (LogErrors.Checked)
                            ErrorLog.Text = ErrorLog.Text + except.ToString();
                        logError();

                    }
                    else
                    {
                        logTimeout(false);
                        if (LogErrors.Checked)
                            ErrorLog.Text = ErrorLog.Text + except.ToString();
                    }
                }
                else
                {
                    // close port
                    if (master != null)
                        master.Dispose();
                    // Setting PortInit makes the next click reconnect through InitializePort.
                    Status.BackColor = System.Drawing.Color.Red;
                    Status.Text = "Port Closed";
                    PortInit = true;
                   System.Windows.Forms.MessageBox.Show("Unable to do Modbus Write.  Please check port settings.");
                }

                // The word count is cleared so the label never shows a count for a write that did
                // not complete.
                WriteWordCount.Text = "";
            }
            // The slot moves on here only when writing alone. With reads on, ModbusReadRegisters
            // moves it, so a write and the read after it use the same offset and the compare is
            // meaningful.
            if (DoWrites.Checked && !DoReads.Checked)
            {
                // Slots whose box reads exactly "65535" are skipped by text comparison, so
                // "065535" counts as a used slot. Example: offsets 0, 100, 65535, 65535 cycle slot
                // 0, 1, 0, 1.
                if (slaveNumber == 0 && Offset2.Text != "65535")
                {
                    slaveNumber = 1;
                }
                else if (slaveNumber == 1)
                {
                    if (Offset3.Text != "65535")
                        slaveNumber = 2;
                    else
                    {
                        slaveNumber = 0;
                    }
                }
                else if (slaveNumber == 2)
                {
                    if (Offset4.Text != "65535")
                        slaveNumber = 3;
                    else
                    {
                        slaveNumber = 0;
                    }
                }
                else if (slaveNumber == 3)
                    slaveNumber = 0;
            }
           

        }
        /// <summary>
        /// The flag picks the color: true marks an over-watchdog delay, false a real timeout.
        /// </summary>
        void logTimeout(bool watchDog)
        {
            // The count goes to the box of the current slot, so callers must call this before the
            // slot moves on. A slaveNumber outside 0 to 3 changes nothing.
            switch (slaveNumber)
            {
                case 0:
                    Timeout1.Text = (Int32.Parse(Timeout1.Text) + 1).ToString();
                    if (watchDog)
                        Timeout1.BackColor = System.Drawing.Color.CornflowerBlue;
                    else
                        Timeout1.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    Timeout2.Text = (Int32.Parse(Timeout2.Text) + 1).ToString();
                    if (watchDog)
                        Timeout2.BackColor = System.Drawing.Color.CornflowerBlue;
                    else
                        Timeout2.BackColor = System.Drawing.Color.Red;
                    break;
                case 2:
                    Timeout3.Text = (Int32.Parse(Timeout3.Text) + 1).ToString();
                    if (watchDog)
                        Timeout3.BackColor = System.Drawing.Color.CornflowerBlue;
                    else
                        Timeout3.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    Timeout4.Text = (Int32.Parse(Timeout4.Text) + 1).ToString();
                    if (watchDog)
                        Timeout4.BackColor = System.Drawing.Color.CornflowerBlue;
                    else
                        Timeout4.BackColor = System.Drawing.Color.Red;
                    break;

            }
        }
        /// <summary>
        /// Called once per differing word, so a read with three mismatched words adds 3 to the
        /// current slot's box. The red colour stays until ClearCounters or an address change resets
        /// it.
        /// </summary>
        void logMiscompare()
        {
            switch (slaveNumber)
            {
                case 0:
                    port1Miscompares.Text = (Int32.Parse(port1Miscompares.Text) + 1).ToString();
                    port1Miscompares.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    port2Miscompares.Text = (Int32.Parse(port2Miscompares.Text) + 1).ToString();
                    port2Miscompares.BackColor = System.Drawing.Color.Red;
                    break;
                case 2:
                    port3Miscompares.Text = (Int32.Parse(port3Miscompares.Text) + 1).ToString();
                    port3Miscompares.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    port4Miscompares.Text = (Int32.Parse(port4Miscompares.Text) + 1).ToString();
                    port4Miscompares.BackColor = System.Drawing.Color.Red;
                    break;
            }
        }
        /// <summary>
        /// Raises the error count of the current slot, then may halt a constant run when Stop On
        /// Error is checked.
        /// </summary>
        void logError()
        {
            switch (slaveNumber)
            {
                case 0:
                    Port1Errors.Text = (Int32.Parse(Port1Errors.Text) + 1).ToString();
                    Port1Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    Port2Errors.Text = (Int32.Parse(Port2Errors.Text) + 1).ToString();
                    Port2Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 2:
                    Port3Errors.Text = (Int32.Parse(Port3Errors.Text) + 1).ToString();
                    Port3Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    Port4Errors.Text = (Int32.Parse(Port4Errors.Text) + 1).ToString();
                    Port4Errors.BackColor = System.Drawing.Color.Red;
                    break;
            }


            // Clearing ReadActive matters because timer2_Elapsed restarts the timer only while it
            // is true; stopping alone would be undone at the end of the running pass.
            if (stopOnErrorBox.Checked)
            {
                timer2.Stop();
                timer1.Enabled = false;
                timer2.Enabled = false;
                ReadActive = false;
                if (DoReads.Checked && DoWrites.Checked)
                {
                    // The button caption returns to the name of the current mode, as in the stop
                    // path of ReadModbus_Click.
                    ReadModbus.Text = "WriteRead";
                }
                else if (DoReads.Checked)
                {
                    ReadModbus.Text = "Read";
                }
                else if (DoWrites.Checked)
                {
                    ReadModbus.Text = "Write";
                }
                else
                    ReadModbus.Text = "";
                // Both intervals are reloaded from the box, so the next start uses the current
                // setting.
                timer1.Interval = Int32.Parse(ReadInterval.Text);
                timer2.Interval = Int32.Parse(ReadInterval.Text);
            }
        }
        /// <summary>
        /// Serial port error event handler. Counts and logs the error
        /// </summary>
        private void port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Counts under the current slot in the same way as logError, then appends the event
            // type to the log.
            switch (slaveNumber)
            {
                case 0:
                    Port1Errors.Text = (Int32.Parse(Port1Errors.Text) + 1).ToString();
                    Port1Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 1:
                    Port2Errors.Text = (Int32.Parse(Port2Errors.Text) + 1).ToString();
                    Port2Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 2:
                    Port3Errors.Text = (Int32.Parse(Port3Errors.Text) + 1).ToString();
                    Port3Errors.BackColor = System.Drawing.Color.Red;
                    break;
                case 3:
                    Port4Errors.Text = (Int32.Parse(Port4Errors.Text) + 1).ToString();
                    Port4Errors.BackColor = System.Drawing.Color.Red;
                    break;
            }
            if (LogErrors.Checked)
                ErrorLog.Text = ErrorLog.Text + "Port Error: " + e.ToString() + "\r\nEvent: " + e.EventType;


            // The same stop sequence as logError: both timers halt and ReadActive is cleared so
            // timer2 stays stopped.
            if (stopOnErrorBox.Checked)
            {
                timer2.Stop();
                timer1.Enabled = false;
                timer2.Enabled = false;
                ReadActive = false;
                if (DoReads.Checked && DoWrites.Checked)
                {
                    ReadModbus.Text = "WriteRead";
                }
                else if (DoReads.Checked)
                {
                    ReadModbus.Text = "Read";
                }
                else if (DoWrites.Checked)
                {
                    ReadModbus.Text = "Write";
                }
                else
                    ReadModbus.Text = "";
                timer1.Interval = Int32.Parse(ReadInterval.Text);
                timer2.Interval = Int32.Parse(ReadInterval.Text);
            }
        
        }
        /// <summary>
        /// Error found subroutine
        /// </summary>
        public void ErrorFound(object sender, SerialErrorReceivedEventArgs e)
        {
            // Shows the event text in a message box and changes no counters.
            System.Windows.Forms.MessageBox.Show("Error #3: " + e.ToString());
        }
        /// <summary>
        /// Modbus error found triggers error subroutine
        /// </summary>
        public void ModbusErrorFound(object sender, SerialErrorReceivedEventArgs e)
        {
            // Shows the event text in a message box and changes no counters.
            System.Windows.Forms.MessageBox.Show("Error #4: " + e.ToString());
        }
        /// <summary>
        /// Modbus read function
        /// </summary>
        public void ModbusReadRegisters(UInt16[] ExpectedData, int ExpectedLength)
        {
            // ModbusData collects the display text for one pass; in file mode it is also what gets
            // written to the log file.
            string ModbusData;
            bool KeepReading = true;
            // This short array is replaced by the one that ReadHoldingRegisters returns, sized to
            // numRegisters.
            UInt16[] data = new UInt16[4];
            DateTime start = new DateTime();
            DateTime stop = new DateTime();
            try
            {
                // In file mode both files are opened on every call. StreamWriter with a path
                // overwrites an existing file, so each run starts the log afresh.
                if (ReadAddressFile.Checked)
                {
                    AddressReader = new System.IO.StreamReader(AddFilePath.Text);
                    LogFile = new System.IO.StreamWriter(LogFilePath.Text);
                }
            }
            catch
            {
                // On failure the method returns before any read takes place.
                if (AddressReader != null)
                    AddressReader.Close();
                System.Windows.Forms.MessageBox.Show("Unable to find address file, or unable to open output file.  Please verify address file exists, and output file is writable.");
                return;
            }
            // Without an address file the loop body runs once. With one, it repeats per line
            // inside this single call until the file ends or a line is malformed, keeping the
            // window thread busy the whole time.
            do
            {
            ModbusData = "";

                #region
               
                // validate address input; a decimal or a lone minus sign passes IsNumber but is
                // no whole number, so it is refused the same way
                int input;
                if (!IsNumber(ModbusAddress.Text) || !int.TryParse(ModbusAddress.Text, out input))
                {
                    System.Windows.Forms.MessageBox.Show("Starting address must be a number.  Setting value to zero.");
                    ModbusAddress.Text = "0";
                }

                input = int.Parse(ModbusAddress.Text);
                if (input > 65535 || input < 0)
                {
                    System.Windows.Forms.MessageBox.Show("Starting address must be between 0 and 65535.  Setting value to zero.");
                    ModbusAddress.Text = "0";
                }
                // Relative start address; the offset for the current slot is added inside the try
                // below.
                startAddress = UInt16.Parse(ModbusAddress.Text);

                string line = "";
                #region
                if (RandomLengths.Checked)
                {
                    // The WordCount handler keeps the box between 0 and 125, so this parse
                    // succeeds.
                    numRegisters = UInt16.Parse(WordCount.Text);
                    // Random.Next(0, n) returns 0 to n-1, so the count runs from 1 to the word
                    // count, and the fallback to 1 covers a count of 0.
                    numRegisters = (UInt16)(numRegisters - myRandom.Next(0, numRegisters));
                    if (numRegisters == 0)
                        numRegisters = 1;
                }
                else
                {
                    numRegisters = UInt16.Parse(WordCount.Text);
                }
#endregion
                // File mode reads a single register per line; the line's address replaces the one
                // from the box.
                if (ReadAddressFile.Checked)
                {
                    numRegisters = 1;
                    try
                    {
                        // At end of file ReadLine returns null, and the Contains call on it
                        // throws; the catch then tells end of file from a bad line by testing line
                        // for null. Example: "Word\t40" splits into "Word" and "40" and reads
                        // address 40.
                        line = AddressReader.ReadLine();
                        // Lines with these tags are tab-separated, with the address in the second
                        // field. Any other line holds the address alone.
                        if (line.Contains("Word") || line.Contains("WORD") || line.Contains("COMPLETE") || line.Contains("NOT_USED"))
                        {
                            string[] fields = line.Split('\t');
                            startAddress = UInt16.Parse(fields[1]);
                        }
                        else
                        {
                            startAddress = UInt16.Parse(line);
                        }
                    }
                    catch
                    {
                        // KeepReading false ends the loop after this pass. A malformed line still
                        // gets one read, at the address taken from the address box.
                        KeepReading = false;
                        if (line == null)
                        {
                            // At end of file both files close and the box is unchecked. The break
                            // skips the rest of the pass, and the close after the loop is skipped
                            // because the box is now unchecked.
                            AddressReader.Close();
                            LogFile.Close();
                            ErrorLog.Text = ErrorLog.Text + "File operation complete.";
                            ReadAddressFile.Checked = false;
                            break;
                        }
                        else
                            ErrorLog.Text = ErrorLog.Text + "Input file format error.  Need single value per line or tab-delimited Low Word<tab>address per line for float calculation";
                    }
                }
                // calculate the base address from the base read offset boxes
                if (!DoWrites.Checked && DoReads.Checked)
                {
                    // The offset box for the current slot is parsed when reading alone; parse
                    // errors here are outside the try and leave the method.
                    if (slaveNumber == 0)
                    {
                        slaveOffset = Int32.Parse(Offset1.Text);
                    }
                    else if (slaveNumber == 1)
                    {
                        slaveOffset = Int32.Parse(Offset2.Text);
                    }
                    else if (slaveNumber == 2)
                    {
                        slaveOffset = Int32.Parse(Offset3.Text);
                    }
                    else if (slaveNumber == 3)
                    {
                        slaveOffset = Int32.Parse(Offset4.Text);
                    }
                }
                #endregion

                try
                {
                    // log time for watchdog
                    start = System.DateTime.Now;

                    // read data from device
                    data[0] = 65535; // used for second address option in conjunction with 65535                
                    // As in the write path, the offset is added in 16-bit arithmetic and wraps
                    // above 65535.
                    if (slaveNumber == 0)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset1.Text)));
                    }
                    else if (slaveNumber == 1)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset2.Text)));
                    }
                    else if (slaveNumber == 2)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset3.Text)));
                    }
                    else if (slaveNumber == 3)
                    {
                        startAddress = (UInt16)(startAddress + (UInt16.Parse(Offset4.Text)));
                    }
                    // On success data[0] is the device's value. The "------" branch below
                    // therefore shows for a register that actually reads 65535.
                    data = master.ReadHoldingRegisters(startAddress, numRegisters);
                    // The read tally is raised only after the call returned without an exception.
                    ReadCounter.Text = ((int.Parse(ReadCounter.Text) + 1).ToString());
                    // check watchdog
                    stop = System.DateTime.Now;
                    // A successful but slow read counts as a blue timeout for the current slot;
                    // the data is still shown and compared.
                    if ((stop - start).TotalMilliseconds > Int32.Parse(watchDog.Text))
                    {
                        logTimeout(true);

                    }

                    //read data is displayed
                    if (!NoDelay.Checked)
                    {

                        // With No Delay checked this whole display-and-compare step is skipped, so
                        // that mode never counts miscompares.
                        for (int i = 0; i < numRegisters; i++)
                        {
                            if (DisplayData.Checked)
                            {
                                // In file mode numRegisters is 1, so only data[0] exists here.
                                if (ReadAddressFile.Checked)
                                {
                                    // A line tagged High is shown as a float built from this word
                                    // as the high half and lastregister, the word from the
                                    // previous line, as the low half. Example: 0x0000 then 0x3FC0
                                    // gives "3FC00000", shown as 1.5.
                                    if(data[0] == 65535 )
                                        ModbusData = ModbusData + (startAddress + i).ToString() + " = ------\r\n";
                                    else if (line.Contains("High") || line.Contains("HIGH"))
                                        ModbusData = ModbusData + (startAddress + i).ToString() + " = " + (data[i]).ToString().PadLeft(5, '0') + "  0x" + data[i].ToString("X").PadLeft(4, '0') + "  " + CalcFloat(data[i].ToString("X").PadLeft(4, '0') + lastregister.ToString("X").PadLeft(4, '0')) + "\r\n";
                                    else
                                        ModbusData = ModbusData + (startAddress + i).ToString() + " = " + (data[i]).ToString().PadLeft(5, '0') + "  0x" + data[i].ToString("X").PadLeft(4, '0') + "\r\n";
                                    // lastregister is static, so it carries over to the next line
                                    // and even into the next call.
                                    lastregister = data[0];
                                }
                                else if (numRegisters > 1 && i % 2 == 1)
                                {
                                    if (lowHigh.Checked)
                                        ModbusData = ModbusData + (startAddress + i).ToString() + " = " + (data[i]).ToString().PadLeft(5, '0') + "  0x" + data[i].ToString("X").PadLeft(4, '0') + "  " + CalcFloat(data[i].ToString("X").PadLeft(4, '0') + data[i - 1].ToString("X").PadLeft(4, '0')) + "\r\n";
                                    else
                                        ModbusData = ModbusData + (startAddress + i).ToString() + " = " + (data[i]).ToString().PadLeft(5, '0') + "  0x" + data[i].ToString("X").PadLeft(4, '0') + "  " + CalcFloat(data[i - 1].ToString("X").PadLeft(4, '0') + data[i].ToString("X").PadLeft(4, '0')) + "\r\n";
                                }
                                else
                                {
                                    // Decimal is padded to five digits and hex to four: 255 shows
                                    // as "00255  0x00FF".
                                    ModbusData = ModbusData + (startAddress + i).ToString() + " = " + (data[i]).ToString().PadLeft(5, '0') + "  0x" + data[i].ToString("X").PadLeft(4, '0') + "\r\n";
                                }
                            }
                            if (DataCompare.Checked)
                            {
                                // Compare is by index, so the read must start at the same place as
                                // the write. Words past the length of the last write are not
                                // compared.
                                if (i < ExpectedLength && data[i] != ExpectedData[i])
                                {
                                    logMiscompare();
                                }
                            }
                        }  
                    }

                    // Shows the slot as 1 to 4, matching the order of the offset boxes.
                    ReadDataLabel.Text = "Offset " + (slaveNumber + 1).ToString() + " Read Data";
                    // The box is replaced only when the text changed, so an unchanged read leaves
                    // its contents and scroll position as they were.
                    if (ModbusData != LastData)
                    {
                        ModbusReadData.Clear();
                        ModbusReadData.Text = ModbusData;
                    }
                    LastData = ModbusData;
                    // The first successful read sets PortOK, after which failures are counted
                    // rather than closing the port.
                    PortOK = true;

                }

                catch (Exception except)
                {
                    if (line == null && ReadAddressFile.Checked)
                    {
                        AddressReader.Close();
                        LogFile.Close();
                        break;
                    }
                    // Same classification as in the write path: closing only before any read
                    // succeeded, otherwise an error or timeout chosen by elapsed time against
                    // TimeOut.
                    if (PortOK)
                    {
                        stop = System.DateTime.Now;
                        if ((stop - start).TotalMilliseconds < Int32.Parse(TimeOut.Text))
                        {
                            if (LogErrors.Checked)
                                ErrorLog.Text = ErrorLog.Text + except.ToString();
                            logError();

                        }
                        else
                        {
                            logTimeout(false);
                            if (LogErrors.Checked)
                                ErrorLog.Text = ErrorLog.Text + except.ToString();
                        }
                    }
                    else
                    {
                        // close port
                        if (master != null)
                            master.Dispose();
                        Status.BackColor = System.Drawing.Color.Red;
                        Status.Text = "Port Closed";
                        PortInit = true;
                        System.Windows.Forms.MessageBox.Show("Unable to do Modbus Read.  Please check port settings.");
                    }

                    // In file mode this marker is what reaches the log file for the failed
                    // address.
                    ModbusData = "Exception\r\n";
                }
                if (ReadAddressFile.Checked)
                {
                    // Each pass's text is appended to the log, and the window thread then sleeps
                    // the interval before the next line.
                    LogFile.Write(ModbusData);
                    Thread.Sleep(Int32.Parse(ReadInterval.Text));
                }
                // Rotate through "offset" parameter
                #region
                if (slaveNumber == 0 && Offset2.Text != "65535")
                {
                    slaveNumber = 1;
                }
                else if (slaveNumber == 1)
                {
                    if (Offset3.Text != "65535")
                        slaveNumber = 2;
                    else
                    {
                        slaveNumber = 0;
                    }

                }
                else if (slaveNumber == 2)
                {
                    if (Offset4.Text != "65535")
                        slaveNumber = 3;
                    else
                    {
                        slaveNumber = 0;
                    }

                }
                else if (slaveNumber == 3)
                    slaveNumber = 0;
                #endregion
             }while(ReadAddressFile.Checked && KeepReading);
            // Reached after a malformed line or a single ordinary pass; the end-of-file path has
            // already closed both files and unchecked the box.
            if (ReadAddressFile.Checked)
            {
                AddressReader.Close();
                LogFile.Close();
            }
        }
        /// <summary>
        /// Function to calculate high & low words from float
        /// </summary>
        void CalcHex(string FloatIn, out ushort HighWord, out ushort LowWord)
        {
            // float.Parse follows the current culture's decimal separator; on failure a message is
            // shown and both words are zero.
            try
            {
                // GetBytes returns the bytes in machine order, least significant first on
                // little-endian hardware, so temp[3] holds the top byte. Example: 1.5 gives 00 00
                // C0 3F, so the high word is 0x3FC0 and the low word is 0x0000.
                byte[] temp = BitConverter.GetBytes(float.Parse(FloatIn));
                HighWord = (ushort)((temp[3] << 8) + (temp[2]));
                LowWord = (ushort)((temp[1] << 8) + (temp[0]));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Format error.  Please enter in floating point format.");
                HighWord = 0;
                LowWord = 0;
            }
        }
        /// <summary>
        /// Function to calculate float from two hex inputs
        /// </summary>
        string CalcFloat(string HexIn)
        {
            // Expects eight hex digits, the high word's digits first, and turns each pair into a
            // byte in text order.
            int k = 0;
            int l = 0;
            byte[] newFloat = new byte[4];
            for (k = 0; k <= HexIn.Length - 1; k = k + 2)
            {
                newFloat[l] = Byte.Parse((HexIn[k] + "" + HexIn[k + 1]), NumberStyles.HexNumber);
                l = l + 1;
            }
            // The bytes are reversed into least-significant-first order for ToSingle. Example:
            // "3FC00000" gives 3F C0 00 00, reversed to 00 00 C0 3F, which is 1.5.
            Array.Reverse(newFloat);
            float singleConvert = BitConverter.ToSingle(newFloat, 0);
            return singleConvert.ToString();
        }
        /// <summary>
        /// Read button click starts port 
        /// </summary>
        private void ReadModbus_Click(object sender, System.EventArgs e)
        {
            // The button toggles. While a constant run is active, a click stops it; otherwise it
            // connects if needed and starts a pass or a run.
            if (ReadActive)
            {
                timer2.Stop();
                timer1.Enabled = false;
                timer2.Enabled = false;
                ReadActive = false;
                if (DoReads.Checked && DoWrites.Checked)
                {
                    ReadModbus.Text = "WriteRead";
                }
                else if (DoReads.Checked)
                {
                    ReadModbus.Text = "Read";
                }
                else if (DoWrites.Checked)
                {
                    ReadModbus.Text = "Write";
                }
                else
                    ReadModbus.Text = "";
                // Both intervals are refreshed from the box so a later start uses the current
                // setting.
                timer1.Interval = Int32.Parse(ReadInterval.Text);
                timer2.Interval = Int32.Parse(ReadInterval.Text);
            }
            else
            {
                // Reconnects only when PortInit is true; otherwise the open master is reused.
                InitializePort();
             
                // This loop has no exit, so the handler never returns and the window stops
                // responding, as the checkbox caption warns.
                if (NoDelay.Checked)
                {
                    while (true)
                    {
                        if (DoWrites.Checked)
                        {
                            this.ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
                        }
                        if (DoReads.Checked)
                        {
                            this.ModbusReadRegisters(ExpectedData, ExpectedLength);
                        }
                    }
                }
                // Single-shot mode. With both boxes checked it writes, sleeps the interval on the
                // window thread, then reads from the same slot, since a write followed by a read
                // does not move the slot.
                if (!ConstantReads.Checked)
                {
                    if (DoWrites.Checked)
                    {
                        ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
                    }
                    if (DoWrites.Checked && DoReads.Checked)
                    {
                        System.Threading.Thread.Sleep(Int32.Parse(ReadInterval.Text));
                    }
                    if (DoReads.Checked)
                    {
                        ModbusReadRegisters(ExpectedData, ExpectedLength);
                    }// single shot
                }
                else
                {
                    // Constant mode starts only timer2. From here on, timer2_Elapsed runs one pass
                    // at a time until a stop path clears ReadActive.
                    try
                    {
                        // Setting the interval can throw for a value the timer refuses; the catch
                        // then falls back to 1 ms.
                        timer2.Interval = Int32.Parse(ReadInterval.Text);
                        timer2.Enabled = true;
                        ReadModbus.Text = "Stop";
                        ReadActive = true;
                    }
                    catch
                    {
                        // When the timer refuses the Interval, such as 0, the run goes on at 1 ms.
                        timer2.Interval = 1;
                        ReadInterval.Text = "1";
                        timer2.Enabled = true;
                        ReadModbus.Text = "Stop";
                        ReadActive = true;
                    }
                }
        
            }
        }
        /// <summary>
        /// Timer elapsed handler alternates writes and reads while constant mode runs
        /// </summary>
        private void timer2_Elapsed(object sender, System.EventArgs e)
        {
            // Stopping first keeps a slow pass from overlapping the next Elapsed. Because the
            // timer restarts only after the pass, the interval counts from the end of each pass.
            timer2.Stop();

            // With both boxes checked, passes take turns: WritesTurn true writes and skips the
            // read, and the next pass reads. Writing alone writes on every pass through one of the
            // two branches.
            if (DoWrites.Checked && WritesTurn)
            {
                ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
            }
            else if (DoWrites.Checked && !DoReads.Checked)
            {
                ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
            }
            // Reading alone reads on every pass whatever WritesTurn holds.
            if (DoReads.Checked && !WritesTurn)
            {
                ModbusReadRegisters(ExpectedData, ExpectedLength);
            }
            else if (DoReads.Checked && !DoWrites.Checked)
            {
                ModbusReadRegisters(ExpectedData, ExpectedLength);
            }
            // The flag flips on every pass, even in single-direction modes, where it has no
            // effect.
            WritesTurn = !WritesTurn;
                // A stop path that cleared ReadActive during the pass leaves the timer stopped.
                if (ReadActive)
                {
                    timer2.Start();
                    ReadModbus.Text = "Stop";
                 }
            
             
        }
        /// <summary>
        /// Timer tick drives read and write operations
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Each tick writes, then reads. The stop paths disable this timer alongside timer2.
            if (DoWrites.Checked)
            {
                ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
            }
            if (DoReads.Checked)
            {
                ModbusReadRegisters(ExpectedData, ExpectedLength);
            }
           

        }
        /// <summary>
        /// form load function, disables cross-thread error checking
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // timer2 is a System.Timers.Timer; its SynchronizingObject brings its passes to the
            // window's thread. This line turns off the WinForms check that would throw on calls
            // to controls from any other thread.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// Changed modbus address function replaces empty strings with 1
        /// </summary>
        private void ModbusAddress_TextChanged(object sender, System.EventArgs e)
        {
            // Assigning Text raises this handler again, and it then sees "1" and stops.
            if (ModbusAddress.Text == "")
                ModbusAddress.Text = "1";
        }
        /// <summary>
        /// Word count changed to replace empty strings with 1
        /// </summary>
        private void WordCount_TextChanged(object sender, System.EventArgs e)
        {
            // An empty box, or text that is not a whole number 0 or over such as "a", becomes 1.
            // Values over 125, the Modbus read limit, are cut back to 125.
            int count;
            if (!int.TryParse(WordCount.Text, out count) || count < 0)
                WordCount.Text = "1";
            // After the reset above the text is a whole number, so this parse cannot throw.
            if (Int32.Parse(WordCount.Text) > 125)
                WordCount.Text = "125";
        }
        /// <summary>
        /// Read interval changed to 1 if left empty or not a whole number 0 or over
        /// </summary>
        private void ReadInterval_TextChanged(object sender, System.EventArgs e)
        {
            int interval;
            // Only whole numbers 0 or over are kept; anything else becomes "1".
            if (!int.TryParse(ReadInterval.Text, out interval) || interval < 0)
                ReadInterval.Text = "1";
        }
        /// <summary>
        /// Closes the port if it is open
        /// </summary>
        private void ClosePort_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no connection is marked open. Otherwise the master is disposed and
            // PortInit lets the next click reconnect.
            if (!PortInit)
            {
                // close port
                if (master != null)
                    master.Dispose();
                Status.BackColor = System.Drawing.Color.Red;
                Status.Text = "Port Closed";
                PortInit = true;
            }
        }
        /// <summary>
        /// Write button function initializes port
        /// </summary>
        private void WriteModbus_Click(object sender, System.EventArgs e)
        {
            // A running constant pass is halted, and ReadActive is cleared so timer2_Elapsed will
            // not restart it.
            if (ReadActive)
            {
                timer2.Stop();
            }
            ReadActive = false;
            InitializePort();
            // With No Delay checked, writes repeat with no exit and the handler never returns.
            if (NoDelay.Checked)
            {
                while (true)
                {
                    ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
                }
            }
            else
            {
                ModbusWriteRegisters(ref ExpectedData, ref ExpectedLength);
            }
        }
        /// <summary>
        /// Checks whether a string parses as a number in the given style
        /// </summary>
        private bool isNumeric(string val, NumberStyles NumberStyle)
        {
            double result;
            // Parsing follows the current culture, so the same text can be judged differently
            // under different regional settings.
            return double.TryParse(val, NumberStyle, CultureInfo.CurrentCulture, out result);
        }
        /// <summary>
        /// Check format of input data to see if it's a number
        /// </summary>
        public static bool IsNumber(string strNumber)
        {
            // Any character other than a digit, '.' or '-' fails. Two dots or two minus signs
            // fail, and the rest must match the real or integer pattern. Example: "12" and "-3"
            // pass, while "1.2.3", "12a", "1-2" and "" fail.
            System.Text.RegularExpressions.Regex objNotWholePattern = new System.Text.RegularExpressions.Regex("[^0-9.-]");
            System.Text.RegularExpressions.Regex objNotPositivePattern = new System.Text.RegularExpressions.Regex("[0-9]*[.][0-9]*[.][0-9]*");
            System.Text.RegularExpressions.Regex objNotNegativePattern = new System.Text.RegularExpressions.Regex("[0-9]*[-][0-9]*[-][0-9]*");
            string strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";

            System.Text.RegularExpressions.Regex objNumberPattern = new System.Text.RegularExpressions.Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

            return !objNotWholePattern.IsMatch(strNumber) &&
                !objNotPositivePattern.IsMatch(strNumber) &&
                !objNotNegativePattern.IsMatch(strNumber) &&
                objNumberPattern.IsMatch(strNumber);
        }
        /// <summary>
        /// Serial port error handler
        /// </summary>
        public void myHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Error #5: " + e.ToString());
        }
        /// <summary>
        /// Modbus port error handler
        /// </summary>
        public void myModbusHandler(object sender, SerialErrorReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Error #1: " + e.ToString());
        }
        /// <summary>
        /// Checked function checks boxes if they aren't already checked
        /// </summary>
        private void DoReads_CheckedChanged(object sender, System.EventArgs e)
        {
            // If both modes end up cleared, the one just unchecked is set again; that assignment
            // raises this handler once more, and it then finds one box checked. The caption
            // follows the mode.
            if (!DoReads.Checked && !DoWrites.Checked)
                DoReads.Checked = true;
            if (DoReads.Checked && DoWrites.Checked)
            {
                ReadModbus.Text = "WriteRead";
            }
            else if (DoReads.Checked)
            {
                ReadModbus.Text = "Read";
            }
            else if (DoWrites.Checked)
            {
                ReadModbus.Text = "Write";
            }
            else
                ReadModbus.Text = "";
            WriteWordCount.Text = "";
        }
        /// <summary>
        /// Checked function checks boxes if they aren't already checked
        /// </summary>
        private void DoWrites_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirrors the read handler so that at least one of Read and Write always stays
            // checked.
            if (!DoReads.Checked && !DoWrites.Checked)
                DoWrites.Checked = true;
            WriteWordCount.Text = "";
            if (DoReads.Checked && DoWrites.Checked)
            {
                ReadModbus.Text = "WriteRead";
            }
            else if (DoReads.Checked)
            {
                ReadModbus.Text = "Read";
            }
            else if (DoWrites.Checked)
            {
                ReadModbus.Text = "Write";
            }
            else
                ReadModbus.Text = "";
        }
        /// <summary>
        /// Clears the error counts
        /// </summary>
        private void ClearCounters_Click(object sender, System.EventArgs e)
        {
            // Resets counts, colours and the error log; the connection and PortOK are left as they
            // are.
            Timeout1.Text = "0";
            Timeout2.Text = "0";
            Timeout3.Text = "0";
            Timeout4.Text = "0";
            Port1Errors.Text = "0";
            Port2Errors.Text = "0";
            Port3Errors.Text = "0";
            Port4Errors.Text = "0";
            port1Miscompares.Text = "0";
            port2Miscompares.Text = "0";
            port3Miscompares.Text = "0";
            port4Miscompares.Text = "0";
            WriteWordCount.Text = "";
            ErrorLog.Clear();
            port1Miscompares.BackColor = System.Drawing.Color.White;
            port2Miscompares.BackColor = System.Drawing.Color.White;
            port3Miscompares.BackColor = System.Drawing.Color.White;
            port4Miscompares.BackColor = System.Drawing.Color.White;
            Port1Errors.BackColor = System.Drawing.Color.White;
            Port2Errors.BackColor = System.Drawing.Color.White;
            Port3Errors.BackColor = System.Drawing.Color.White;
            Port4Errors.BackColor = System.Drawing.Color.White;
            Timeout1.BackColor = System.Drawing.Color.White;
            Timeout2.BackColor = System.Drawing.Color.White;
            Timeout3.BackColor = System.Drawing.Color.White;
            Timeout4.BackColor = System.Drawing.Color.White;
            ReadCounter.Text = "0";
            WriteCounter.Text = "0";

        }

        /// <summary>
        /// Changing an octet does not reconnect by itself; PortInit is unchanged, so a new address
        /// is used only after Close Port or a failure marks the port closed. PortOK is cleared so
        /// the next failure closes the port rather than being counted.
        /// </summary>
        private void IPAddressBox1_TextChanged(object sender, EventArgs e)
        {
            PortOK = false;

            Timeout1.Text = "0";
            Timeout2.Text = "0";
            Timeout3.Text = "0";
            Timeout4.Text = "0";
            Port1Errors.Text = "0";
            Port2Errors.Text = "0";
            Port3Errors.Text = "0";
            Port4Errors.Text = "0";
            port1Miscompares.Text = "0";
            port2Miscompares.Text = "0";
            port3Miscompares.Text = "0";
            port4Miscompares.Text = "0";
            WriteWordCount.Text = "";
            port1Miscompares.BackColor = System.Drawing.Color.White;
            port2Miscompares.BackColor = System.Drawing.Color.White;
            port3Miscompares.BackColor = System.Drawing.Color.White;
            port4Miscompares.BackColor = System.Drawing.Color.White;
            Port1Errors.BackColor = System.Drawing.Color.White;
            Port2Errors.BackColor = System.Drawing.Color.White;
            Port3Errors.BackColor = System.Drawing.Color.White;
            Port4Errors.BackColor = System.Drawing.Color.White;
            Timeout1.BackColor = System.Drawing.Color.White;
            Timeout2.BackColor = System.Drawing.Color.White;
            Timeout3.BackColor = System.Drawing.Color.White;
            Timeout4.BackColor = System.Drawing.Color.White;
            ReadCounter.Text = "0";
            WriteCounter.Text = "0";

        }

        /// <summary>
        /// Same reset as the first address box: PortOK cleared and every counter and colour reset.
        /// </summary>
        private void IPAddressBox2_TextChanged(object sender, EventArgs e)
        {
            PortOK = false;

            Timeout1.Text = "0";
            Timeout2.Text = "0";
            Timeout3.Text = "0";
            Timeout4.Text = "0";
            Port1Errors.Text = "0";
            Port2Errors.Text = "0";
            Port3Errors.Text = "0";
            Port4Errors.Text = "0";
            port1Miscompares.Text = "0";
            port2Miscompares.Text = "0";
            port3Miscompares.Text = "0";
            port4Miscompares.Text = "0";
            WriteWordCount.Text = "";
            port1Miscompares.BackColor = System.Drawing.Color.White;
            port2Miscompares.BackColor = System.Drawing.Color.White;
            port3Miscompares.BackColor = System.Drawing.Color.White;
            port4Miscompares.BackColor = System.Drawing.Color.White;
            Port1Errors.BackColor = System.Drawing.Color.White;
            Port2Errors.BackColor = System.Drawing.Color.White;
            Port3Errors.BackColor = System.Drawing.Color.White;
            Port4Errors.BackColor = System.Drawing.Color.White;
            Timeout1.BackColor = System.Drawing.Color.White;
            Timeout2.BackColor = System.Drawing.Color.White;
            Timeout3.BackColor = System.Drawing.Color.White;
            Timeout4.BackColor = System.Drawing.Color.White;
            ReadCounter.Text = "0";
            WriteCounter.Text = "0";
        }

        /// <summary>
        /// Same reset as the first address box: PortOK cleared and every counter and colour reset.
        /// </summary>
        private void IPAddressBox3_TextChanged(object sender, EventArgs e)
        {
            PortOK = false;

            Timeout1.Text = "0";
            Timeout2.Text = "0";
            Timeout3.Text = "0";
            Timeout4.Text = "0";
            Port1Errors.Text = "0";
            Port2Errors.Text = "0";
            Port3Errors.Text = "0";
            Port4Errors.Text = "0";
            port1Miscompares.Text = "0";
            port2Miscompares.Text = "0";
            port3Miscompares.Text = "0";
            port4Miscompares.Text = "0";
            WriteWordCount.Text = "";
            port1Miscompares.BackColor = System.Drawing.Color.White;
            port2Miscompares.BackColor = System.Drawing.Color.White;
            port3Miscompares.BackColor = System.Drawing.Color.White;
            port4Miscompares.BackColor = System.Drawing.Color.White;
            Port1Errors.BackColor = System.Drawing.Color.White;
            Port2Errors.BackColor = System.Drawing.Color.White;
            Port3Errors.BackColor = System.Drawing.Color.White;
            Port4Errors.BackColor = System.Drawing.Color.White;
            Timeout1.BackColor = System.Drawing.Color.White;
            Timeout2.BackColor = System.Drawing.Color.White;
            Timeout3.BackColor = System.Drawing.Color.White;
            Timeout4.BackColor = System.Drawing.Color.White;
            ReadCounter.Text = "0";
            WriteCounter.Text = "0";
        }

        /// <summary>
        /// Same reset as the first address box: PortOK cleared and every counter and colour reset.
        /// </summary>
        private void IPAddressBox4_TextChanged(object sender, EventArgs e)
        {
            PortOK = false;

            Timeout1.Text = "0";
            Timeout2.Text = "0";
            Timeout3.Text = "0";
            Timeout4.Text = "0";
            Port1Errors.Text = "0";
            Port2Errors.Text = "0";
            Port3Errors.Text = "0";
            Port4Errors.Text = "0";
            port1Miscompares.Text = "0";
            port2Miscompares.Text = "0";
            port3Miscompares.Text = "0";
            port4Miscompares.Text = "0";
            WriteWordCount.Text = "";
            port1Miscompares.BackColor = System.Drawing.Color.White;
            port2Miscompares.BackColor = System.Drawing.Color.White;
            port3Miscompares.BackColor = System.Drawing.Color.White;
            port4Miscompares.BackColor = System.Drawing.Color.White;
            Port1Errors.BackColor = System.Drawing.Color.White;
            Port2Errors.BackColor = System.Drawing.Color.White;
            Port3Errors.BackColor = System.Drawing.Color.White;
            Port4Errors.BackColor = System.Drawing.Color.White;
            Timeout1.BackColor = System.Drawing.Color.White;
            Timeout2.BackColor = System.Drawing.Color.White;
            Timeout3.BackColor = System.Drawing.Color.White;
            Timeout4.BackColor = System.Drawing.Color.White;
            ReadCounter.Text = "0";
            WriteCounter.Text = "0";
        }
    }
}
