/*
 * Frames, sends and receives checksummed command packets over a serial port and waits for an
 * acknowledgement. send builds a byte packet from the VC_PACKET ids and subpackets, waits for the
 * line to go quiet, writes the packet through SendPacket, then polls WaitForRx for a reply whose
 * third byte is 'A' or 'N', retrying up to three times. SendPacket and WaitForRx share one
 * framing: '{' opens a frame, '}' closes it, and a payload byte equal to '{', '}' or '~' travels
 * as '~' followed by that byte plus 0x10. The outcome of the last attempt is kept as a numeric
 * code in error, which ErrorMessage turns into text. Settings reach the SerialPort only when
 * SetupPort runs, directly or through OpenPort.
 */
using System;
using System.Text;
using System.IO;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ComponentModel;              // For props

namespace ValteRen
{
    /// <summary>
    /// Holds one serial link plus the receive state that WaitForRx keeps between calls; OpenPort
    /// must succeed before writes can work, or each write fails and sets error 5.
    /// </summary>
    internal class ValteRenPort : IDisposable
    {
        /// <summary>
        /// SetupPort uses this for both driver buffer sizes and for the length of RxBuffer;
        /// WaitForRx wraps RxIndex back to 0 when it reaches this value.
        /// </summary>
        public int              BufferSize;
        /// <summary>
        /// Read only by SetupPort, so assign it before OpenPort, which rebuilds the port from the
        /// current fields.
        /// </summary>
        public int              Baudrate;
        public bool             RxFlag;
        /// <summary>
        /// WaitForSilence treats true as recent traffic and clears it on each 10 ms pass; this
        /// class itself only ever sets it to false.
        /// </summary>
        public bool             RxActive;            
        /// <summary>
        /// Set when WaitForRx reads the '~' escape, so that the next byte is stored minus 0x10; it
        /// persists across WaitForRx calls, so an escape pair split between calls is still undone.
        /// </summary>
        public bool             Stuffed;
        public bool             busy;
        //---------------------------- PROPS ------------------------------
        public string           Name;                   // The COM port name
        public SerialPort       port;
        /// <summary>
        /// 0 none, 1 NACK, 2 unrecognised reply, 3 no reply, 4 line busy, 5 write exception; send
        /// and SendPacket set it and ErrorMessage reads it.
        /// </summary>
        public byte             error;                  // If so, what occurred
        /// <summary>
        /// Next write position in RxBuffer. A '{' resets it, but '}' leaves it in place, so after
        /// WaitForRx returns true it equals the frame length including the two checksum bytes.
        /// </summary>
        public int              RxIndex;
        /// <summary>
        /// Holds the unescaped bytes of the current frame: bytes 0 and 1 are ids, byte 2 is the ack
        /// letter in a reply, and the last two are the checksum.
        /// </summary>
        public byte[]           RxBuffer = null;
        /// <summary>
        /// Supplies the ids and subpackets for send and SendAck; WaitForRx accepts a frame only
        /// when its byte 1 equals packet.source_id.
        /// </summary>
        public VC_PACKET        packet;
        public bool             enable_debug;

        //---------------------------- CONSTRUCTOR ----------------------------
        public ValteRenPort()
        {
            // Sets the defaults and builds, but does not open, the SerialPort.
            packet          = new VC_PACKET();
            packet.clear();
            error           = 0;
            Baudrate        = 19200;
            Name            = "COM1";
            BufferSize      = 1024;
            RxFlag          = false;
            Stuffed         = false;
            SetupPort();
        }

        //--------------------------- DESTRUCTOR ----------------------------
        private void dispose()
        {
            if (packet != null) packet.Dispose();
        }

        //
        //  ERROR
        //
        public string ErrorMessage()
        {
            // Any code above 5 falls through to the generic unknown-error text.
            if(error == 0) return("There is no error.");
            if(error == 1) return("A NACK was returned.");
            if(error == 2) return("An unknown error occured.");
            if(error == 3) return("The communication timed out.");
            if(error == 4) return("The comms bus was busy.");
            if(error == 5) return("An exception occured.");
            return("An unknown error occured.");
        }

        //
        //  SETUP
        //
        public void SetupPort()
        {
            // Each call releases any previous SerialPort and builds a new one, so changes to Name,
            // Baudrate or BufferSize take effect on the next OpenPort.
            if(port != null) port.Dispose();
            port            = new SerialPort();
            port.ReadBufferSize = BufferSize;
            port.WriteBufferSize = BufferSize;
            port.BaudRate   = Baudrate;
            port.PortName   = Name;
            // Only string reads and writes use this encoding; the byte writes and ReadByte calls
            // in this class bypass it.
            port.Encoding   = System.Text.Encoding.UTF8;
            // Resize keeps existing contents up to the new length; RxIndex is not adjusted here,
            // but WaitForRx wraps it once it reaches BufferSize.
            Array.Resize(ref RxBuffer, BufferSize);

            // Every SetupPort call, including the one inside OpenPort, turns debugging back off.
            enable_debug    = false;
        }

        /// <summary>
        /// U1 marshals the bool as a single byte for native callers; the same attribute is used on
        /// each bool method below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool OpenPort(bool show_message)
        {
            // Each handled exception returns false, with a message box only when show_message is
            // set; exception types not caught here reach the caller.
            try
            {
                // Rebuilding first disposes any earlier port object, closing it if open, so the
                // current Name, Baudrate and BufferSize apply.
                SetupPort();
                port.Open();
            }
            catch(InvalidOperationException) {
                if(show_message) MessageBox.Show("The port '" + port.PortName + "' is in use","COM Error");
                return(false);
            }
            catch(UnauthorizedAccessException ex) {
                if(show_message) MessageBox.Show("Access to port '" + port.PortName + "' is denied.\n"+ex.ToString(),"COM Error");
                return(false);
            }
            catch(ArgumentException) {
                if(show_message) MessageBox.Show("The port name '" + port.PortName + "' is invalid","COM Error");
                return(false);
            }
            catch(IOException ex) {
                if(show_message) MessageBox.Show("An error occured while opening " + port.PortName + " (" + ex.Message + ")","COM Error");
                return(false);
            }

            return(true);
        }

        //
        //  CLOSE PORT
        //
        public void ClosePort(bool show_message)
        {
            // A port that is not open is left alone, and any failure while draining or closing is
            // swallowed, with a message box only when show_message is set.
            if(port.IsOpen)
            {
                try 
                {
                    while(port.BytesToRead != 0)
                        port.ReadByte();
                    port.Close();
                }
                catch(Exception) {
                    if(show_message) MessageBox.Show("An error occured while closing " + port.PortName,"COM Error");
                }
            }
        }

        //
        //  SEND PACKET
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendPacket(byte[] data)
        {
            // One-byte scratch buffer reused for every write; only sbuf[0] is ever sent.
            var sbuf = new byte[2];                    
            sbuf[0] = (byte)'{';
            try {
                port.Write(sbuf, 0, 1);
            }
            catch(Exception) {
                // Each write failure returns false with error 5, so a frame may stop after its
                // opening brace or partway through the payload.
                error = 5;
                return(false);
            }

            // Resize allocates a new array and rebinds only the local parameter, so the caller's
            // array keeps its length and gains no checksum bytes.
            Array.Resize(ref data, data.Length + 2);
            // The checksum covers only the original bytes and is appended high byte first: a value
            // of 0x1234 is stored as 0x12 then 0x34.
            uint crc = (uint)Utilities.Misc.DoChecksum(data.Length - 2, data);
            data[data.Length - 2] = (byte)((crc >> 8) & 0xFF);
            data[data.Length - 1] = (byte)( crc       & 0xFF);

            for(int i = 0; i < data.Length; i++)
            {
                // The payload and checksum bytes are escaped, so '{' (0x7B) goes out as '~' then
                // 0x8B and the receiver never meets a bare delimiter inside a frame.
                if(data[i] == '{' || data[i] == '}' || data[i] == '~') {
                    sbuf[0] = (byte)'~';
                    try {
                        port.Write(sbuf, 0, 1);
                    }
                    catch(Exception) {
                        error = 5;
                        return(false);
                    }
                    sbuf[0] = (byte)(data[i] + 16);
                }
                else sbuf[0] = data[i];
                try {
                    port.Write(sbuf, 0, 1);
                }
                catch(Exception) {
                    error = 5;
                    return(false);
                }
            }
            sbuf[0] = (byte)'}';
            try {
                port.Write(sbuf, 0, 1);
            }
            catch(Exception)
            {
                error = 5;
                return(false);
            }
            return(true);
        }

        //
        //  SEND ACK
        //
        public void SendAck(sbyte ack)
        {
            // Builds a four-byte reply of our source id, the target id, 'A' for any nonzero ack or
            // 'N' for zero, and a zero length byte; SendPacket adds the checksum and framing.
            byte[] data = null;
            Array.Resize(ref data, 4);
            data[0] = packet.source_id;
            data[1] = packet.target_id;
            if(ack != 0)
                data[2] = (byte)'A';
            else
                data[2] = (byte)'N';
            data[3] = 0;      // No data
            // The result is ignored, so a failed write shows up only as error 5.
            SendPacket(data);
        }

        //
        //  WAIT FOR RX
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool WaitForRx(uint timeout)
        {
            byte data;
            System.Diagnostics.Stopwatch watch=null;

            // timeout is in milliseconds from this call; frames addressed elsewhere do not end the
            // wait early.
            watch = new System.Diagnostics.Stopwatch();
            watch.Reset();
            watch.Start();

            while(true)
            {
                if(port.BytesToRead != 0)
                {
                    data = (byte)port.ReadByte();

                    // Wrapping instead of overflowing means a frame longer than BufferSize
                    // overwrites its own start.
                    if(RxIndex >= BufferSize) RxIndex = 0;
                  
                    // An escaped byte is restored before any delimiter test, so 0x8B after '~' is
                    // stored as '{' data.
                    if(Stuffed) {           // Last char was the escape
                        RxBuffer[RxIndex++] = (byte)(data - 0x10);
                        Stuffed = false;
                    }
                    else if(data == '{') {
                        RxIndex = 0;        // Reset the pointer   
                    }
                    else if(data == '}') {  // End of packet
                        // Only frames of at least two bytes whose byte 1 matches our source_id are
                        // checked; for any other frame RxIndex stays put until the next '{'.
                        if(RxIndex >= 2 && RxBuffer[1] == packet.source_id) {   // This is for us
                            // Compares the checksum of all but the last two bytes with those two
                            // bytes read high first; with RxIndex 6 the checksum spans bytes 0 to
                            // 3, and bytes 4 and 5 hold the expected value.
                            if(Utilities.Misc.DoChecksum(RxIndex - 2, RxBuffer) == (short)((short)RxBuffer[RxIndex - 2] * 256 + (short)RxBuffer[RxIndex - 1])) {
                                return(true);
                            }
                            else {
                                // Each corrupt frame addressed to us moves the deadline 10 ms
                                // later.
                                timeout += 10;
                            }
                        }
                    }
                    else if(data == '~') {
                        Stuffed = true;    
                    }
                    else {
                        RxBuffer[RxIndex] = data;
                        RxIndex++;
                    }     
                }
                // Checked on every pass even when no byte arrived, so the loop spins without
                // sleeping until a frame is accepted or the deadline passes.
                if(watch.ElapsedMilliseconds > timeout)
                    return(false);
            }       
        }

        //
        //  WAIT FOR SILENCE
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool WaitForSilence(int timeout)
        {
            bool active;
            
            // timeout drops by 1 per 10 ms pass and the loop runs while it is 10 or more, so
            // WaitForSilence(20) allows 11 passes, about 110 ms.
            while((timeout / 10) != 0)
            {
                // A pass finds silence only when RxActive is false both before and after its 10 ms
                // sleep; a true value is used up at the start of the pass.
                if(RxActive == false) {         // No data has been received
                    active = false;
                }
                else {
                    RxActive = false;
                    active = true;
                }
                Thread.Sleep(10);
                timeout -= 1;
                if(active == false && RxActive == false)
                {
                    try 
                    {
                        // Once the line is quiet, leftover input is discarded so that the next
                        // WaitForRx sees only bytes that arrive after the send.
                        while(port.BytesToRead != 0)
                            port.ReadByte();
                    }
                    catch(Exception e) {
                        // A drain failure shows the exception, closes the port and returns false,
                        // which send records as error 4.
                        MessageBox.Show(e.ToString(), "COM Error");
                        ClosePort(false);
                        return(false);
                    }
                    return(true);
                }
                RxActive = false;
            }
            // If traffic is seen on every pass, the wait ends with false.
            return(false);
        }

        //
        //  SEND
        //  Sends a command packet.
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool send()
        {
            int len, n;
            byte[] data = null;
            Array.Resize(ref data, 2);
            // Up to three attempts. A NACK, an unrecognised reply, a timeout or a busy line leads
            // to a retry, and error keeps the code from the last attempt.
            for(int i = 0; i < 3; i++)
            {   
                if(WaitForSilence(20) == true)
                {
                    // The packet is rebuilt on each attempt from the ids followed by each
                    // subpacket's command, length and bytes; one subpacket with command 0x10 and
                    // data {1, 2} gives [src, tgt, 0x10, 2, 1, 2] before the checksum.
                    data[0] = packet.source_id;
                    data[1] = packet.target_id;
                    len = 2;
                    for(int sp = 0; sp < packet.subpackets.Length; sp++)     // For each subpacket
                    {
                        Array.Resize(ref data, len + 2);
                        data[len] = packet.subpackets[sp].command;
                        len++;
                        // The length byte keeps only the low 8 bits, so a 300-byte subpacket is
                        // announced as 44.
                        data[len] = (byte)packet.subpackets[sp].data.Length;
                        len++;
                        for(n = 0; n < packet.subpackets[sp].data.Length; n++)
                        {
                            Array.Resize(ref data, len + 1);
                            data[len] = packet.subpackets[sp].data[n];
                            len++;
                        }
                    }
                    // A write failure ends the method at once with error 5 and no retry.
                    if(SendPacket(data) == false)                        
                        return(false);
                    // Allows 60 ms for the reply; on success RxBuffer[2] holds the reply's third
                    // byte, the position where SendAck puts 'A' or 'N'.
                    if(WaitForRx(60))
                    {   
                        if(RxBuffer[2] == (byte)'A'){
                            error = 0;                                      // NO ERROR
                            return(true);
                        }
                        else if(RxBuffer[2] == (byte)'N'){
                            error = 1;                                      // NACK
                        }
                        else {
                            error = 2;                                      // Unknown error
                        }      
                    }
                    else {
                        error = 3;                                      // NO RESPONSE
                    }

                }
                else {
                    error = 4;        // COM Bus busy error    
                }
            }

            return(false);
        }

        /***************** DESTRUCTOR ******************/
        protected virtual void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true and consists of releasing packet.
            if(disposing) {
                dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }//////// EOC
}
