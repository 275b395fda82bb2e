[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusTest.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Threading;
    using Modbus.Device;
    /// <summary>
    /// Drives Form1 as Program creates it, on a window thread of its own, against the device
    /// stand-in on 127.0.0.1:502
    /// </summary>
    static class Window
    {
        /// <summary>
        /// Starts the device stand-in in this process and waits until it listens
        /// </summary>
        static Window()
        {
            new Thread(() => AppDomain.CurrentDomain.ExecuteAssemblyByName("ModbusDevice")) { IsBackground = true }.Start();
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new System.Net.Sockets.TcpClient("127.0.0.1", 502).Close();
                    return;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }
        /// <summary>
        /// Shows a new Form1 with the four IP boxes at 127.0.0.1 and runs the body on its thread
        /// </summary>
        public static void Run(Action<Form1> body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                Form1 form = new Form1();
                try
                {
                    form.Show();
                    form.Type("IPAddressBox1", "127");
                    form.Type("IPAddressBox2", "0");
                    form.Type("IPAddressBox3", "0");
                    form.Type("IPAddressBox4", "1");
                    body(form);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                form.Close();
                form.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }
        /// <summary>
        /// The control of that name
        /// </summary>
        public static T Get<T>(this Form1 form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
        /// <summary>
        /// The text the control shows
        /// </summary>
        public static string Text(this Form1 form, string name)
        {
            return form.Get<System.Windows.Forms.Control>(name).Text;
        }
        /// <summary>
        /// Puts text into the control, as typing does
        /// </summary>
        public static void Type(this Form1 form, string name, string text)
        {
            form.Get<System.Windows.Forms.Control>(name).Text = text;
        }
        /// <summary>
        /// Ticks or unticks the check box
        /// </summary>
        public static void Tick(this Form1 form, string name, bool value)
        {
            form.Get<System.Windows.Forms.CheckBox>(name).Checked = value;
        }
        /// <summary>
        /// Presses the button, closes each message box it shows and returns their texts
        /// </summary>
        public static List<string> Press(this Form1 form, string name)
        {
            return Closing(shown => form.Get<System.Windows.Forms.Button>(name).PerformClick());
        }
        /// <summary>
        /// Runs the action, which sees the texts so far, closes each message box shown meanwhile
        /// and returns their texts
        /// </summary>
        public static List<string> Closing(Action<List<string>> action)
        {
            List<string> messages = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (sender, e) =>
            {
                foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms)
                {
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        // Mono's message box keeps its text in this field.
                        messages.Add((string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open));
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            action(messages);
            closer.Dispose();
            return messages;
        }
        /// <summary>
        /// Keeps the window's messages moving until the condition holds or the time is up
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }
        /// <summary>
        /// The lines of a multiline box
        /// </summary>
        public static string[] Lines(this Form1 form, string name)
        {
            return form.Get<System.Windows.Forms.TextBox>(name).Lines;
        }
        /// <summary>
        /// Writes registers of the device as another client does
        /// </summary>
        public static void DeviceWrite(ushort address, params ushort[] data)
        {
            using (ModbusIpMaster other = ModbusIpMaster.CreateIp(new System.Net.Sockets.TcpClient("127.0.0.1", 502)))
                other.WriteMultipleRegisters(address, data);
        }
        /// <summary>
        /// Reads registers of the device as another client does
        /// </summary>
        public static ushort[] DeviceRead(ushort address, ushort count)
        {
            using (ModbusIpMaster other = ModbusIpMaster.CreateIp(new System.Net.Sockets.TcpClient("127.0.0.1", 502)))
                return other.ReadHoldingRegisters(address, count);
        }
    }
}
