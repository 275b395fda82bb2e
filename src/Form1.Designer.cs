namespace ModbusTest
{
    using System;
    using Modbus.Device;
    using System.IO;
    using System.IO.Ports;
    using System.Threading;

    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Defines what occurs when the form is closed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// This method initializes the program form data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ReadModbus = new System.Windows.Forms.Button();
            this.ModbusReadData = new System.Windows.Forms.TextBox();
            this.ModbusAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Offset1 = new System.Windows.Forms.TextBox();
            this.ConstantReads = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ReadInterval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ReadDataLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.WordCount = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RandomWriteLengths = new System.Windows.Forms.CheckBox();
            this.DataCompare = new System.Windows.Forms.CheckBox();
            this.IncrementWriteData = new System.Windows.Forms.CheckBox();
            this.DoWrites = new System.Windows.Forms.CheckBox();
            this.DoReads = new System.Windows.Forms.CheckBox();
            this.ModbusWriteAddress = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.RandomLengths = new System.Windows.Forms.CheckBox();
            this.WriteModbus = new System.Windows.Forms.Button();
            this.ClosePort = new System.Windows.Forms.Button();
            this.NoDelay = new System.Windows.Forms.CheckBox();
            this.lowHigh = new System.Windows.Forms.CheckBox();
            this.DisplayData = new System.Windows.Forms.CheckBox();
            this.LogErrors = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Offset2 = new System.Windows.Forms.TextBox();
            this.ModbusWriteData = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TimeOut = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.Offset3 = new System.Windows.Forms.TextBox();
            this.Offset4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ReadAddressFile = new System.Windows.Forms.CheckBox();
            this.Status = new System.Windows.Forms.Label();
            this.Timeout1 = new System.Windows.Forms.TextBox();
            this.Timeout2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Timeout3 = new System.Windows.Forms.TextBox();
            this.Timeout4 = new System.Windows.Forms.TextBox();
            this.ErrorLabel = new System.Windows.Forms.Label();
            this.Port1Errors = new System.Windows.Forms.TextBox();
            this.Port2Errors = new System.Windows.Forms.TextBox();
            this.Port3Errors = new System.Windows.Forms.TextBox();
            this.Port4Errors = new System.Windows.Forms.TextBox();
            this.ClearCounters = new System.Windows.Forms.Button();
            this.WriteWordCount = new System.Windows.Forms.Label();
            this.ErrorLog = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.port1Miscompares = new System.Windows.Forms.TextBox();
            this.port2Miscompares = new System.Windows.Forms.TextBox();
            this.port3Miscompares = new System.Windows.Forms.TextBox();
            this.port4Miscompares = new System.Windows.Forms.TextBox();
            this.watchDog = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.LogFilePath = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.AddFilePath = new System.Windows.Forms.TextBox();
            this.stopOnErrorBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.IPAddressBox1 = new System.Windows.Forms.TextBox();
            this.IPAddressBox2 = new System.Windows.Forms.TextBox();
            this.IPAddressBox3 = new System.Windows.Forms.TextBox();
            this.IPAddressBox4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ReadCounter = new System.Windows.Forms.Label();
            this.WriteCounter = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReadModbus
            // 
            this.ReadModbus.Location = new System.Drawing.Point(6, 19);
            this.ReadModbus.Name = "ReadModbus";
            this.ReadModbus.Size = new System.Drawing.Size(79, 23);
            this.ReadModbus.TabIndex = 0;
            this.ReadModbus.Text = "Read";
            this.toolTip1.SetToolTip(this.ReadModbus, "Opens port, and initiates single or constant reads.");
            this.ReadModbus.UseVisualStyleBackColor = true;
            this.ReadModbus.Click += new System.EventHandler(this.ReadModbus_Click);
            // 
            // ModbusReadData
            // 
            this.ModbusReadData.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
            this.ModbusReadData.Location = new System.Drawing.Point(587, 32);
            this.ModbusReadData.Multiline = true;
            this.ModbusReadData.Name = "ModbusReadData";
            this.ModbusReadData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ModbusReadData.Size = new System.Drawing.Size(211, 287);
            this.ModbusReadData.TabIndex = 1;
            this.toolTip1.SetToolTip(this.ModbusReadData, "Read 2 words or more to display floats");
            // 
            // ModbusAddress
            // 
            this.ModbusAddress.Location = new System.Drawing.Point(222, 44);
            this.ModbusAddress.Name = "ModbusAddress";
            this.ModbusAddress.Size = new System.Drawing.Size(52, 20);
            this.ModbusAddress.TabIndex = 4;
            this.ModbusAddress.Text = "0";
            this.ModbusAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ModbusAddress, "Parameter address.");
            this.ModbusAddress.TextChanged += new System.EventHandler(this.ModbusAddress_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(136, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Modbus Addresses";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Base Offsets";
            this.toolTip1.SetToolTip(this.label3, "Modbus Base addresses.  Fill in starting on left.  Will rotate through offsets l" +
                    "eft to right until it finds a 999");
            // 
            // Offset1
            // 
            this.Offset1.Location = new System.Drawing.Point(83, 188);
            this.Offset1.Name = "Offset1";
            this.Offset1.Size = new System.Drawing.Size(39, 20);
            this.Offset1.TabIndex = 7;
            this.Offset1.Text = "0";
            this.Offset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.Offset1, "Modbus device address. Allows write/reads to rotate through multiple address off" +
                    "sets");
            // 
            // ConstantReads
            // 
            this.ConstantReads.AutoSize = true;
            this.ConstantReads.Location = new System.Drawing.Point(7, 71);
            this.ConstantReads.Name = "ConstantReads";
            this.ConstantReads.Size = new System.Drawing.Size(101, 17);
            this.ConstantReads.TabIndex = 8;
            this.ConstantReads.Text = "ConstantWr/Rd";
            this.toolTip1.SetToolTip(this.ConstantReads, "Allows constant reads at rate defined in Read Interval.");
            this.ConstantReads.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ReadInterval
            // 
            this.ReadInterval.Location = new System.Drawing.Point(222, 94);
            this.ReadInterval.Name = "ReadInterval";
            this.ReadInterval.Size = new System.Drawing.Size(52, 20);
            this.ReadInterval.TabIndex = 9;
            this.ReadInterval.Text = "100";
            this.ReadInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.ReadInterval, "Time between reads when constant reads enabled. Also time between write and read" +
                    " when in write/read mode.");
            this.ReadInterval.TextChanged += new System.EventHandler(this.ReadInterval_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(136, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Interval (ms)";
            // 
            // ReadDataLabel
            // 
            this.ReadDataLabel.AutoSize = true;
            this.ReadDataLabel.Location = new System.Drawing.Point(584, 15);
            this.ReadDataLabel.Name = "ReadDataLabel";
            this.ReadDataLabel.Size = new System.Drawing.Size(135, 13);
            this.ReadDataLabel.TabIndex = 11;
            this.ReadDataLabel.Text = "Read Data (dec, hex, float)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(136, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Read Word Count";
            // 
            // WordCount
            // 
            this.WordCount.Location = new System.Drawing.Point(222, 68);
            this.WordCount.Name = "WordCount";
            this.WordCount.Size = new System.Drawing.Size(52, 20);
            this.WordCount.TabIndex = 16;
            this.WordCount.Text = "2";
            this.WordCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.WordCount, "Number of words to read (max 125).");
            this.WordCount.TextChanged += new System.EventHandler(this.WordCount_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RandomWriteLengths);
            this.groupBox1.Controls.Add(this.DataCompare);
            this.groupBox1.Controls.Add(this.IncrementWriteData);
            this.groupBox1.Controls.Add(this.DoWrites);
            this.groupBox1.Controls.Add(this.DoReads);
            this.groupBox1.Controls.Add(this.ModbusWriteAddress);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.RandomLengths);
            this.groupBox1.Controls.Add(this.WriteModbus);
            this.groupBox1.Controls.Add(this.ClosePort);
            this.groupBox1.Controls.Add(this.NoDelay);
            this.groupBox1.Controls.Add(this.lowHigh);
            this.groupBox1.Controls.Add(this.DisplayData);
            this.groupBox1.Controls.Add(this.ConstantReads);
            this.groupBox1.Controls.Add(this.ReadModbus);
            this.groupBox1.Controls.Add(this.ModbusAddress);
            this.groupBox1.Controls.Add(this.ReadInterval);
            this.groupBox1.Controls.Add(this.WordCount);
            this.groupBox1.Location = new System.Drawing.Point(13, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 176);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Read Write Commands";
            // 
            // RandomWriteLengths
            // 
            this.RandomWriteLengths.AutoSize = true;
            this.RandomWriteLengths.Location = new System.Drawing.Point(7, 157);
            this.RandomWriteLengths.Name = "RandomWriteLengths";
            this.RandomWriteLengths.Size = new System.Drawing.Size(130, 17);
            this.RandomWriteLengths.TabIndex = 46;
            this.RandomWriteLengths.Text = "Random Write Length";
            this.RandomWriteLengths.UseVisualStyleBackColor = true;
            // 
            // DataCompare
            // 
            this.DataCompare.AutoSize = true;
            this.DataCompare.Location = new System.Drawing.Point(143, 141);
            this.DataCompare.Name = "DataCompare";
            this.DataCompare.Size = new System.Drawing.Size(154, 17);
            this.DataCompare.TabIndex = 29;
            this.DataCompare.Text = "Compare Write, Read Data";
            this.toolTip1.SetToolTip(this.DataCompare, "Compares read and write data when checked");
            this.DataCompare.UseVisualStyleBackColor = true;
            // 
            // IncrementWriteData
            // 
            this.IncrementWriteData.AutoSize = true;
            this.IncrementWriteData.Location = new System.Drawing.Point(143, 157);
            this.IncrementWriteData.Name = "IncrementWriteData";
            this.IncrementWriteData.Size = new System.Drawing.Size(127, 17);
            this.IncrementWriteData.TabIndex = 27;
            this.IncrementWriteData.Text = "Increment Write Data";
            this.toolTip1.SetToolTip(this.IncrementWriteData, "Adds a value between 0 and 255 to each write data word when enabled.");
            this.IncrementWriteData.UseVisualStyleBackColor = true;
            // 
            // DoWrites
            // 
            this.DoWrites.AutoSize = true;
            this.DoWrites.Location = new System.Drawing.Point(7, 48);
            this.DoWrites.Name = "DoWrites";
            this.DoWrites.Size = new System.Drawing.Size(51, 17);
            this.DoWrites.TabIndex = 26;
            this.DoWrites.Text = "Write";
            this.DoWrites.UseVisualStyleBackColor = true;
            this.DoWrites.CheckedChanged += new System.EventHandler(this.DoWrites_CheckedChanged);
            // 
            // DoReads
            // 
            this.DoReads.AutoSize = true;
            this.DoReads.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DoReads.Checked = true;
            this.DoReads.Location = new System.Drawing.Point(63, 48);
            this.DoReads.Name = "DoReads";
            this.DoReads.Size = new System.Drawing.Size(52, 17);
            this.DoReads.TabIndex = 25;
            this.DoReads.Text = "Read";
            this.DoReads.UseVisualStyleBackColor = true;
            this.DoReads.CheckedChanged += new System.EventHandler(this.DoReads_CheckedChanged);
            // 
            // ModbusWriteAddress
            // 
            this.ModbusWriteAddress.Location = new System.Drawing.Point(289, 45);
            this.ModbusWriteAddress.Name = "ModbusWriteAddress";
            this.ModbusWriteAddress.Size = new System.Drawing.Size(54, 20);
            this.ModbusWriteAddress.TabIndex = 24;
            this.ModbusWriteAddress.Text = "0";
            this.ModbusWriteAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(290, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "Write Add.";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(219, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 22;
            this.label13.Text = "Read Add.";
            // 
            // RandomLengths
            // 
            this.RandomLengths.AutoSize = true;
            this.RandomLengths.Location = new System.Drawing.Point(7, 141);
            this.RandomLengths.Name = "RandomLengths";
            this.RandomLengths.Size = new System.Drawing.Size(131, 17);
            this.RandomLengths.TabIndex = 21;
            this.RandomLengths.Text = "Random Read Length";
            this.toolTip1.SetToolTip(this.RandomLengths, "Randomizes length from 1 to Word Count");
            this.RandomLengths.UseVisualStyleBackColor = true;
            // 
            // WriteModbus
            // 
            this.WriteModbus.Location = new System.Drawing.Point(125, 19);
            this.WriteModbus.Name = "WriteModbus";
            this.WriteModbus.Size = new System.Drawing.Size(79, 23);
            this.WriteModbus.TabIndex = 20;
            this.WriteModbus.Text = "Write Once";
            this.toolTip1.SetToolTip(this.WriteModbus, "Write command.  Uses parameters from read section.");
            this.WriteModbus.UseVisualStyleBackColor = true;
            this.WriteModbus.Click += new System.EventHandler(this.WriteModbus_Click);
            // 
            // ClosePort
            // 
            this.ClosePort.Location = new System.Drawing.Point(6, 96);
            this.ClosePort.Name = "ClosePort";
            this.ClosePort.Size = new System.Drawing.Size(79, 23);
            this.ClosePort.TabIndex = 11;
            this.ClosePort.Text = "Close Port";
            this.toolTip1.SetToolTip(this.ClosePort, "Closes port.");
            this.ClosePort.UseVisualStyleBackColor = true;
            this.ClosePort.Click += new System.EventHandler(this.ClosePort_Click);
            // 
            // NoDelay
            // 
            this.NoDelay.AutoSize = true;
            this.NoDelay.Location = new System.Drawing.Point(143, 125);
            this.NoDelay.Name = "NoDelay";
            this.NoDelay.Size = new System.Drawing.Size(121, 17);
            this.NoDelay.TabIndex = 10;
            this.NoDelay.Text = "No Delay (locks gui)";
            this.toolTip1.SetToolTip(this.NoDelay, "Only use this if you want the app to lock up.");
            this.NoDelay.UseVisualStyleBackColor = true;
            // 
            // lowHigh
            // 
            this.lowHigh.AutoSize = true;
            this.lowHigh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lowHigh.Checked = true;
            this.lowHigh.Location = new System.Drawing.Point(274, 125);
            this.lowHigh.Name = "lowHigh";
            this.lowHigh.Size = new System.Drawing.Size(69, 17);
            this.lowHigh.TabIndex = 45;
            this.lowHigh.Text = "LH Order";
            this.toolTip1.SetToolTip(this.lowHigh, "Designates the order of the 2 16-bit modbus words for floats");
            this.lowHigh.UseVisualStyleBackColor = true;
            // 
            // DisplayData
            // 
            this.DisplayData.AutoSize = true;
            this.DisplayData.Checked = true;
            this.DisplayData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplayData.Location = new System.Drawing.Point(7, 125);
            this.DisplayData.Name = "DisplayData";
            this.DisplayData.Size = new System.Drawing.Size(115, 17);
            this.DisplayData.TabIndex = 9;
            this.DisplayData.Text = "Display Read Data";
            this.toolTip1.SetToolTip(this.DisplayData, "Display read data in read Data pane.");
            this.DisplayData.UseVisualStyleBackColor = true;
            // 
            // LogErrors
            // 
            this.LogErrors.AutoSize = true;
            this.LogErrors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LogErrors.Checked = true;
            this.LogErrors.Location = new System.Drawing.Point(332, 327);
            this.LogErrors.Name = "LogErrors";
            this.LogErrors.Size = new System.Drawing.Size(44, 17);
            this.LogErrors.TabIndex = 28;
            this.LogErrors.Text = "Log";
            this.toolTip1.SetToolTip(this.LogErrors, "Pops up a message box when an exception occurs.");
            this.LogErrors.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(697, 419);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Revision 1.30";
            // 
            // Offset2
            // 
            this.Offset2.Location = new System.Drawing.Point(130, 188);
            this.Offset2.Name = "Offset2";
            this.Offset2.Size = new System.Drawing.Size(39, 20);
            this.Offset2.TabIndex = 19;
            this.Offset2.Text = "65535";
            this.Offset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.Offset2, "Second modbus address (alternates reads if not 65535)");
            // 
            // ModbusWriteData
            // 
            this.ModbusWriteData.Location = new System.Drawing.Point(395, 32);
            this.ModbusWriteData.Multiline = true;
            this.ModbusWriteData.Name = "ModbusWriteData";
            this.ModbusWriteData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ModbusWriteData.Size = new System.Drawing.Size(186, 287);
            this.ModbusWriteData.TabIndex = 21;
            this.toolTip1.SetToolTip(this.ModbusWriteData, "Hit <enter> after each value entered.");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(392, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(189, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Write Data (Int16: 0 float: 0.0 <return>)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(274, 191);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 24;
            this.label10.Text = "Timeout";
            this.toolTip1.SetToolTip(this.label10, "Communications timeout, in milliseconds");
            // 
            // TimeOut
            // 
            this.TimeOut.Location = new System.Drawing.Point(333, 188);
            this.TimeOut.Name = "TimeOut";
            this.TimeOut.Size = new System.Drawing.Size(36, 20);
            this.TimeOut.TabIndex = 25;
            this.TimeOut.Text = "1000";
            this.TimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.TimeOut, "Timeout for overall communications.");
            // 
            // Offset3
            // 
            this.Offset3.Location = new System.Drawing.Point(177, 188);
            this.Offset3.Name = "Offset3";
            this.Offset3.Size = new System.Drawing.Size(39, 20);
            this.Offset3.TabIndex = 34;
            this.Offset3.Text = "65535";
            this.Offset3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.Offset3, "Third slave device address.  Stops looking when it finds a 65535.");
            // 
            // Offset4
            // 
            this.Offset4.Location = new System.Drawing.Point(225, 188);
            this.Offset4.Name = "Offset4";
            this.Offset4.Size = new System.Drawing.Size(39, 20);
            this.Offset4.TabIndex = 35;
            this.Offset4.Text = "65535";
            this.Offset4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.Offset4, "Fourth slave device address.  Rotates through non-65535 devices.");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.label16.Location = new System.Drawing.Point(274, 214);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 52;
            this.label16.Text = "Watchdog";
            this.toolTip1.SetToolTip(this.label16, "Modbus write / read timeout setting, in milliseconds.");
            // 
            // ReadAddressFile
            // 
            this.ReadAddressFile.AutoSize = true;
            this.ReadAddressFile.Location = new System.Drawing.Point(4, 9);
            this.ReadAddressFile.Name = "ReadAddressFile";
            this.ReadAddressFile.Size = new System.Drawing.Size(114, 17);
            this.ReadAddressFile.TabIndex = 55;
            this.ReadAddressFile.Text = "AddressesFromFile";
            this.toolTip1.SetToolTip(this.ReadAddressFile, "Use AddressFile to read designated addresses");
            this.ReadAddressFile.UseVisualStyleBackColor = true;
            // 
            // Status
            // 
            this.Status.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Status.AutoSize = true;
            this.Status.Location = new System.Drawing.Point(274, 419);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(38, 13);
            this.Status.TabIndex = 28;
            this.Status.Text = "Ready";
            // 
            // Timeout1
            // 
            this.Timeout1.Location = new System.Drawing.Point(83, 215);
            this.Timeout1.Name = "Timeout1";
            this.Timeout1.ReadOnly = true;
            this.Timeout1.Size = new System.Drawing.Size(39, 20);
            this.Timeout1.TabIndex = 29;
            this.Timeout1.Text = "0";
            this.Timeout1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Timeout2
            // 
            this.Timeout2.Location = new System.Drawing.Point(130, 215);
            this.Timeout2.Name = "Timeout2";
            this.Timeout2.ReadOnly = true;
            this.Timeout2.Size = new System.Drawing.Size(39, 20);
            this.Timeout2.TabIndex = 30;
            this.Timeout2.Text = "0";
            this.Timeout2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 218);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 13);
            this.label12.TabIndex = 31;
            this.label12.Text = "Timeouts";
            // 
            // Timeout3
            // 
            this.Timeout3.Location = new System.Drawing.Point(176, 215);
            this.Timeout3.Name = "Timeout3";
            this.Timeout3.ReadOnly = true;
            this.Timeout3.Size = new System.Drawing.Size(39, 20);
            this.Timeout3.TabIndex = 32;
            this.Timeout3.Text = "0";
            this.Timeout3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Timeout4
            // 
            this.Timeout4.Location = new System.Drawing.Point(225, 215);
            this.Timeout4.Name = "Timeout4";
            this.Timeout4.ReadOnly = true;
            this.Timeout4.Size = new System.Drawing.Size(39, 20);
            this.Timeout4.TabIndex = 33;
            this.Timeout4.Text = "0";
            this.Timeout4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.AutoSize = true;
            this.ErrorLabel.Location = new System.Drawing.Point(14, 244);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new System.Drawing.Size(56, 13);
            this.ErrorLabel.TabIndex = 36;
            this.ErrorLabel.Text = "Port Errors";
            this.ErrorLabel.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // Port1Errors
            // 
            this.Port1Errors.Location = new System.Drawing.Point(83, 242);
            this.Port1Errors.Name = "Port1Errors";
            this.Port1Errors.ReadOnly = true;
            this.Port1Errors.Size = new System.Drawing.Size(39, 20);
            this.Port1Errors.TabIndex = 37;
            this.Port1Errors.Text = "0";
            this.Port1Errors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Port2Errors
            // 
            this.Port2Errors.Location = new System.Drawing.Point(129, 242);
            this.Port2Errors.Name = "Port2Errors";
            this.Port2Errors.ReadOnly = true;
            this.Port2Errors.Size = new System.Drawing.Size(39, 20);
            this.Port2Errors.TabIndex = 38;
            this.Port2Errors.Text = "0";
            this.Port2Errors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Port3Errors
            // 
            this.Port3Errors.Location = new System.Drawing.Point(176, 242);
            this.Port3Errors.Name = "Port3Errors";
            this.Port3Errors.ReadOnly = true;
            this.Port3Errors.Size = new System.Drawing.Size(39, 20);
            this.Port3Errors.TabIndex = 39;
            this.Port3Errors.Text = "0";
            this.Port3Errors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Port4Errors
            // 
            this.Port4Errors.Location = new System.Drawing.Point(225, 242);
            this.Port4Errors.Name = "Port4Errors";
            this.Port4Errors.ReadOnly = true;
            this.Port4Errors.Size = new System.Drawing.Size(39, 20);
            this.Port4Errors.TabIndex = 40;
            this.Port4Errors.Text = "0";
            this.Port4Errors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ClearCounters
            // 
            this.ClearCounters.Location = new System.Drawing.Point(275, 242);
            this.ClearCounters.Name = "ClearCounters";
            this.ClearCounters.Size = new System.Drawing.Size(94, 23);
            this.ClearCounters.TabIndex = 41;
            this.ClearCounters.Text = "Clear Counters";
            this.ClearCounters.UseVisualStyleBackColor = true;
            this.ClearCounters.Click += new System.EventHandler(this.ClearCounters_Click);
            // 
            // WriteWordCount
            // 
            this.WriteWordCount.AutoSize = true;
            this.WriteWordCount.Location = new System.Drawing.Point(421, 329);
            this.WriteWordCount.Name = "WriteWordCount";
            this.WriteWordCount.Size = new System.Drawing.Size(0, 13);
            this.WriteWordCount.TabIndex = 42;
            // 
            // ErrorLog
            // 
            this.ErrorLog.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.ErrorLog.Location = new System.Drawing.Point(277, 350);
            this.ErrorLog.Multiline = true;
            this.ErrorLog.Name = "ErrorLog";
            this.ErrorLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ErrorLog.Size = new System.Drawing.Size(521, 65);
            this.ErrorLog.TabIndex = 43;
            //
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(274, 328);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "Error Log";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 271);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(69, 13);
            this.label15.TabIndex = 46;
            this.label15.Text = "Miscompares";
            // 
            // port1Miscompares
            // 
            this.port1Miscompares.Location = new System.Drawing.Point(83, 269);
            this.port1Miscompares.Name = "port1Miscompares";
            this.port1Miscompares.ReadOnly = true;
            this.port1Miscompares.Size = new System.Drawing.Size(39, 20);
            this.port1Miscompares.TabIndex = 47;
            this.port1Miscompares.Text = "0";
            this.port1Miscompares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // port2Miscompares
            // 
            this.port2Miscompares.Location = new System.Drawing.Point(130, 269);
            this.port2Miscompares.Name = "port2Miscompares";
            this.port2Miscompares.ReadOnly = true;
            this.port2Miscompares.Size = new System.Drawing.Size(39, 20);
            this.port2Miscompares.TabIndex = 48;
            this.port2Miscompares.Text = "0";
            this.port2Miscompares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // port3Miscompares
            // 
            this.port3Miscompares.Location = new System.Drawing.Point(177, 269);
            this.port3Miscompares.Name = "port3Miscompares";
            this.port3Miscompares.ReadOnly = true;
            this.port3Miscompares.Size = new System.Drawing.Size(38, 20);
            this.port3Miscompares.TabIndex = 49;
            this.port3Miscompares.Text = "0";
            this.port3Miscompares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // port4Miscompares
            // 
            this.port4Miscompares.Location = new System.Drawing.Point(225, 268);
            this.port4Miscompares.Name = "port4Miscompares";
            this.port4Miscompares.ReadOnly = true;
            this.port4Miscompares.Size = new System.Drawing.Size(39, 20);
            this.port4Miscompares.TabIndex = 50;
            this.port4Miscompares.Text = "0";
            this.port4Miscompares.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // watchDog
            // 
            this.watchDog.Location = new System.Drawing.Point(333, 211);
            this.watchDog.Name = "watchDog";
            this.watchDog.Size = new System.Drawing.Size(36, 20);
            this.watchDog.TabIndex = 51;
            this.watchDog.Text = "1000";
            this.watchDog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 13);
            this.label17.TabIndex = 53;
            this.label17.Text = "LogFilePath";
            // 
            // LogFilePath
            // 
            this.LogFilePath.Location = new System.Drawing.Point(90, 50);
            this.LogFilePath.Name = "LogFilePath";
            this.LogFilePath.Size = new System.Drawing.Size(159, 20);
            this.LogFilePath.TabIndex = 54;
            this.LogFilePath.Text = "C:\\\\OutputFile.txt";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 56;
            this.label18.Text = "AddressFilePath";
            // 
            // AddFilePath
            // 
            this.AddFilePath.Location = new System.Drawing.Point(90, 28);
            this.AddFilePath.Name = "AddFilePath";
            this.AddFilePath.Size = new System.Drawing.Size(159, 20);
            this.AddFilePath.TabIndex = 57;
            this.AddFilePath.Text = "C:\\\\AddressFile.txt";
            // 
            // stopOnErrorBox
            // 
            this.stopOnErrorBox.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.stopOnErrorBox.AutoSize = true;
            this.stopOnErrorBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stopOnErrorBox.Checked = true;
            this.stopOnErrorBox.Location = new System.Drawing.Point(570, 419);
            this.stopOnErrorBox.Name = "stopOnErrorBox";
            this.stopOnErrorBox.Size = new System.Drawing.Size(90, 17);
            this.stopOnErrorBox.TabIndex = 58;
            this.stopOnErrorBox.Text = "Stop On Error";
            this.stopOnErrorBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ReadAddressFile);
            this.panel1.Controls.Add(this.LogFilePath);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.AddFilePath);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Location = new System.Drawing.Point(12, 334);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 81);
            this.panel1.TabIndex = 59;
            // 
            // IPAddressBox1
            // 
            this.IPAddressBox1.Location = new System.Drawing.Point(83, 298);
            this.IPAddressBox1.Name = "IPAddressBox1";
            this.IPAddressBox1.Size = new System.Drawing.Size(39, 20);
            this.IPAddressBox1.TabIndex = 60;
            this.IPAddressBox1.Text = "192";
            this.IPAddressBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.IPAddressBox1.TextChanged += new System.EventHandler(this.IPAddressBox1_TextChanged);
            // 
            // IPAddressBox2
            // 
            this.IPAddressBox2.Location = new System.Drawing.Point(130, 298);
            this.IPAddressBox2.Name = "IPAddressBox2";
            this.IPAddressBox2.Size = new System.Drawing.Size(38, 20);
            this.IPAddressBox2.TabIndex = 61;
            this.IPAddressBox2.Text = "168";
            this.IPAddressBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.IPAddressBox2.TextChanged += new System.EventHandler(this.IPAddressBox2_TextChanged);
            // 
            // IPAddressBox3
            // 
            this.IPAddressBox3.Location = new System.Drawing.Point(177, 298);
            this.IPAddressBox3.Name = "IPAddressBox3";
            this.IPAddressBox3.Size = new System.Drawing.Size(38, 20);
            this.IPAddressBox3.TabIndex = 62;
            this.IPAddressBox3.Text = "1";
            this.IPAddressBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.IPAddressBox3.TextChanged += new System.EventHandler(this.IPAddressBox3_TextChanged);
            // 
            // IPAddressBox4
            // 
            this.IPAddressBox4.Location = new System.Drawing.Point(225, 299);
            this.IPAddressBox4.Name = "IPAddressBox4";
            this.IPAddressBox4.Size = new System.Drawing.Size(39, 20);
            this.IPAddressBox4.TabIndex = 63;
            this.IPAddressBox4.Text = "100";
            this.IPAddressBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.IPAddressBox4.TextChanged += new System.EventHandler(this.IPAddressBox4_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 305);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 64;
            this.label1.Text = "IP Address";
            // 
            // ReadCounter
            // 
            this.ReadCounter.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ReadCounter.AutoSize = true;
            this.ReadCounter.Location = new System.Drawing.Point(765, 328);
            this.ReadCounter.Name = "ReadCounter";
            this.ReadCounter.Size = new System.Drawing.Size(13, 13);
            this.ReadCounter.TabIndex = 65;
            this.ReadCounter.Text = "0";
            this.ReadCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WriteCounter
            // 
            this.WriteCounter.AutoSize = true;
            this.WriteCounter.Location = new System.Drawing.Point(546, 327);
            this.WriteCounter.Name = "WriteCounter";
            this.WriteCounter.Size = new System.Drawing.Size(13, 13);
            this.WriteCounter.TabIndex = 66;
            this.WriteCounter.Text = "0";
            this.WriteCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(810, 441);
            this.Controls.Add(this.WriteCounter);
            this.Controls.Add(this.ReadCounter);
            this.Controls.Add(this.LogErrors);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IPAddressBox4);
            this.Controls.Add(this.IPAddressBox3);
            this.Controls.Add(this.IPAddressBox2);
            this.Controls.Add(this.IPAddressBox1);
            this.Controls.Add(this.stopOnErrorBox);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.watchDog);
            this.Controls.Add(this.port4Miscompares);
            this.Controls.Add(this.port3Miscompares);
            this.Controls.Add(this.port2Miscompares);
            this.Controls.Add(this.port1Miscompares);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ErrorLog);
            this.Controls.Add(this.WriteWordCount);
            this.Controls.Add(this.ClearCounters);
            this.Controls.Add(this.Port4Errors);
            this.Controls.Add(this.Port3Errors);
            this.Controls.Add(this.Port2Errors);
            this.Controls.Add(this.Port1Errors);
            this.Controls.Add(this.ErrorLabel);
            this.Controls.Add(this.Offset4);
            this.Controls.Add(this.Offset3);
            this.Controls.Add(this.Timeout4);
            this.Controls.Add(this.Timeout3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.Timeout2);
            this.Controls.Add(this.Timeout1);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.TimeOut);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ModbusWriteData);
            this.Controls.Add(this.Offset2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ReadDataLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Offset1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ModbusReadData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "ModbusTcpTest";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        bool PortInit = true;
        bool WritesTurn = true;
        private System.Windows.Forms.Button ReadModbus;
        private System.Windows.Forms.TextBox ModbusReadData;
        private System.Windows.Forms.TextBox ModbusAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Offset1;
        private System.Windows.Forms.CheckBox ConstantReads;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox ReadInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label ReadDataLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox WordCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox DisplayData;
        private System.Windows.Forms.CheckBox NoDelay;
        private System.Windows.Forms.TextBox Offset2;
        private System.Random myRandom = new System.Random();
        private System.Random myRandomWt = new System.Random();
        private System.Windows.Forms.Button ClosePort;
        private System.Windows.Forms.Button WriteModbus;
        private System.Windows.Forms.TextBox ModbusWriteData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TimeOut;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label Status;
        private System.Windows.Forms.TextBox Timeout1;
        private System.Windows.Forms.TextBox Timeout2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox Timeout3;
        private System.Windows.Forms.TextBox Timeout4;
        private System.Windows.Forms.TextBox Offset3;
        private System.Windows.Forms.TextBox Offset4;
        private System.Windows.Forms.CheckBox RandomLengths;
        private System.Windows.Forms.TextBox ModbusWriteAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox DoWrites;
        private System.Windows.Forms.CheckBox DoReads;
        private System.Windows.Forms.Label ErrorLabel;
        private System.Windows.Forms.TextBox Port1Errors;
        private System.Windows.Forms.TextBox Port2Errors;
        private System.Windows.Forms.TextBox Port3Errors;
        private System.Windows.Forms.TextBox Port4Errors;
        private System.Windows.Forms.Button ClearCounters;
        private System.Windows.Forms.CheckBox IncrementWriteData;
        private System.Windows.Forms.Label WriteWordCount;
        private System.Windows.Forms.CheckBox LogErrors;
        private System.Windows.Forms.TextBox ErrorLog;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox lowHigh;
        private System.Windows.Forms.CheckBox DataCompare;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox port1Miscompares;
        private System.Windows.Forms.TextBox port2Miscompares;
        private System.Windows.Forms.TextBox port3Miscompares;
        private System.Windows.Forms.TextBox port4Miscompares;
        private System.Windows.Forms.TextBox watchDog;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox LogFilePath;
        private System.Windows.Forms.CheckBox ReadAddressFile;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox AddFilePath;
        private System.Windows.Forms.CheckBox stopOnErrorBox;
        private System.Windows.Forms.CheckBox RandomWriteLengths;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox IPAddressBox1;
        private System.Windows.Forms.TextBox IPAddressBox2;
        private System.Windows.Forms.TextBox IPAddressBox3;
        private System.Windows.Forms.TextBox IPAddressBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ReadCounter;
        private System.Windows.Forms.Label WriteCounter;
        // global variables
        bool ReadActive = false;
        System.Net.Sockets.TcpClient tcpClient;
        int slaveOffset = new int();
        ushort startAddress = new ushort();
        ushort numRegisters = new ushort();
        ModbusIpMaster master;
        System.Timers.Timer timer2;
        string LastData;
        int slaveNumber = 0;
        bool PortOK = false;
        byte WriteIncrementValue = new byte();
        ushort[] ExpectedData = new ushort[125];
        System.IO.TextReader AddressReader;
        System.IO.TextWriter LogFile;
        static ushort lastregister;

        int ExpectedLength = new int();
    }
}
