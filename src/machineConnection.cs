/*
 * Wraps one SerialPort whose settings come from public fields that take effect only when Connect
 * calls Configure just before opening. Data is written as text, and incoming data arrives either
 * by a blocking Read or through an event handler that gathers text into a private buffer and
 * copies it to DataReceived once a line ending or ';' appears. Errors in writing, reading, closing
 * and clearing buffers are swallowed.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows;

namespace makeDrink
{
    public class machineConnection
    
    {
        SerialPort oSerialPort = new SerialPort();
        public int BaudRate = 9600;
        public int DataBits = 8;
        public int ReadTimeout = 500;
        public int WriteTimeout = 500;
        public string PortName = "COM5";
        public string Handshake = "";
        public string DataReceived = null;
        public string sParity = "none";
        public int iStopBits = 1;
        public string helpDataReceived = null;
        private string buffer { get; set; }
        public machineConnection()
        { 
        }
        /// <summary>
        /// Each call subscribes DataReceivedHandler again, so the handler then runs once per
        /// subscription for each event. Parity text is compared case-sensitively and any other
        /// value means Parity.None; stop bits 0 map to None, 2 to Two, and other values to One.
        /// </summary>
        public void Configure()
        {
            oSerialPort.PortName = this.PortName;
            oSerialPort.BaudRate = this.BaudRate;
            oSerialPort.DataBits = this.DataBits;
            oSerialPort.ReadTimeout = this.ReadTimeout;
            oSerialPort.WriteTimeout = this.WriteTimeout;
            oSerialPort.Handshake = System.IO.Ports.Handshake.None;
            oSerialPort.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
            if (sParity == "even") { oSerialPort.Parity = Parity.Even; }
            else if (sParity == "odd") { oSerialPort.Parity = Parity.Odd; }
            else if (sParity == "mark") { oSerialPort.Parity = Parity.Mark; }
            else if (sParity == "space") { oSerialPort.Parity = Parity.Space; }
            else { oSerialPort.Parity = Parity.None; }
            if (iStopBits == 0) { oSerialPort.StopBits = StopBits.None; }
            else if (iStopBits == 1.5) { oSerialPort.StopBits = StopBits.OnePointFive; }
            else if (iStopBits == 2) { oSerialPort.StopBits = StopBits.Two; }
            else { oSerialPort.StopBits = StopBits.One; }
        }
        /// <summary>
        /// Configures and opens only when the port is closed, showing a message box on success or
        /// failure; if the port is already open nothing changes and it returns true.
        /// </summary>
        public bool Connect()
        {
            try
            {
                if (!oSerialPort.IsOpen)
                {
                    Configure();
                    oSerialPort.Open();
                    MessageBox.Show("החיבור הצליח");
                    return true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("החיבור נכשל");
                return false;
            }
            return true;

        }
        public void Disconnect()
        {
            try
            {
                if (oSerialPort.IsOpen)
                {
                    oSerialPort.Close();
                }
            }
            catch
            {
            }
        }
        public void Write(string sData)
        {
            if (oSerialPort.IsOpen)
            {
                try
                {
                    oSerialPort.Write(sData);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// ReadLine blocks for up to ReadTimeout milliseconds; a timeout or any other exception
        /// yields an empty string and leaves DataReceived unchanged.
        /// </summary>
        public string Read()
        {
            try
            {
                DataReceived = oSerialPort.ReadLine();
                return DataReceived;
            }
            catch { return ""; }
        }
        /// <summary>
        /// SerialPort raises this on a secondary thread. The buffer is not cleared here, so after
        /// chunks "A\r\n" and "B;" DataReceived holds "A\r\nB;".
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            buffer += oSerialPort.ReadExisting();
            if (buffer.Contains("\r\n") || buffer.Last() == ';') 
            {
                DataReceived = buffer;               
            }
        }
        public bool isOpen()
        {
            if(oSerialPort.IsOpen)
            {
                return true;
            }
            return false;
        }
        public void cleanBuffers()
        {
            try
            {
                oSerialPort.DiscardOutBuffer();
                oSerialPort.DiscardInBuffer();
                buffer = null;
                DataReceived = null;
            }
            catch { }
            // Runs even when a discard throws, for example on a closed port, so buffer is always
            // reset; DataReceived is cleared only if both discards succeed.
            buffer = string.Empty;
        }
    }
}
