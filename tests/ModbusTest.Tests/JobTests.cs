namespace ModbusTest.Tests
{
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
                form.Type("ModbusWriteData", "1.5\r\n7\r\n");
                form.Type("WordCount", "3");
                Assert.Empty(form.Press("ReadModbus"));
                string[] lines = form.Lines("ModbusReadData");
                Assert.EndsWith("  1.5", lines[1]);
                Assert.Contains("00007", lines[2]);
                Assert.Equal("0", form.Text("port1Miscompares"));
            });
        }
    }
}
