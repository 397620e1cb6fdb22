/*
 * Runs a TCP endpoint that accepts local connections, can also dial out with Connect, and
 * exchanges brace-framed packets with each peer. StartListening starts ListenThreadFunction on its
 * own thread. That thread binds to localhost, accepts clients while fewer than ten are held,
 * appends received bytes to each Client's _inDataBuffer, splits out complete '{'...'}' frames,
 * undoes '~' escapes, raises DataReceived, and drops clients idle for 15 minutes. Connect, the
 * listen thread and DisconnectClient change the shared clients array under _clientsLock, and each
 * Client's ID is its array index at insertion. SendPacket applies the same escaping to outgoing
 * data and adds a trailing newline byte. DataReceived, ClientConnected and SocketError are raised
 * on the listen thread, and ClientDisconnected is raised on whichever thread calls
 * DisconnectClient.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace ValteRen
{
    //
    //  CLIENT OBJECT
    //
    public class Client
    {
        /// <summary>
        /// Remote IP in text form, taken from the socket's remote endpoint; Connect compares it
        /// with the string it receives to refuse a second connection.
        /// </summary>
        public string           Address;
        public int              Port;
        /// <summary>
        /// Array index when the client was added; it is kept when later removals shift the array,
        /// so it can differ from the client's current index.
        /// </summary>
        public int              ID;
        
        public string                username;
        public int                   userID;
        public bool              authenticated;

        public System.Net.Sockets.Socket            _socket;
        /// <summary>
        /// Bytes received but not yet consumed as complete frames; the listen thread appends to it
        /// and cuts out each frame it delivers.
        /// </summary>
        public byte[]                               _inDataBuffer;
        /// <summary>
        /// Set at construction and on each delivered frame; the listen thread disconnects the
        /// client 15 minutes after this time.
        /// </summary>
        public System.DateTime            lastActivityTime;

        //
        //  CONSTRUCTORS
        //
        public Client(string address, int port, int id, System.Net.Sockets.Socket socket)
        {
            Address  = address;
            Port     = port;
            ID       = id;
            _socket  = socket;
            // Array.Resize on a null reference allocates a new empty array, so the buffer starts
            // empty rather than null.
            Array.Resize(ref _inDataBuffer,0);

            lastActivityTime = DateTime.Now;
        }

        /// <summary>
        /// Shares the socket and the _inDataBuffer array with c instead of copying them, but
        /// restarts lastActivityTime at the current time.
        /// </summary>
        public Client(Client c)
        {
            Address  = c.Address;
            Port     = c.Port;
            ID       = c.ID;
            userID   = c.userID;
            username = c.username;
            authenticated = c.authenticated;
            _socket  = c._socket;
            _inDataBuffer = c._inDataBuffer;

            lastActivityTime = DateTime.Now;
        }

        /// <summary>
        /// Placeholder with ID -1 and no socket, used by the parameterless event-args constructors.
        /// </summary>
        public Client()
        {
            Address  = "";
            Port     = 0;
            ID       = -1;
            userID   = -1;
            username = "";
            _socket  = null;
            Array.Resize(ref _inDataBuffer,0);

            lastActivityTime = DateTime.Now;
        }
    }//////// EOF CLIENT


    //
    //  EVENT CLASSES
    //
    public class DataReceivedEventArgs
    {
        public Client   client;
        public byte[]   data;

        /// <summary>
        /// Shares the client and data array of args rather than copying them.
        /// </summary>
        public DataReceivedEventArgs(DataReceivedEventArgs args)
        {
            client = args.client;
            data   = args.data;
        }

        public DataReceivedEventArgs(Client c, byte[] d)
        {
            client = c;
            data = d;
        }

        public DataReceivedEventArgs()
        {
            client = new Client();
            Array.Resize(ref data,0);
        }
    }

    /// <summary>
    /// Carries the client and, for disconnects, a reason such as "By User", "Socket Closed" or
    /// "Timed Out"; connect events pass an empty reason.
    /// </summary>
    public class ClientEventArgs
    {
        public Client   client;
        public string   reason;

        public ClientEventArgs(ClientEventArgs args)
        {
            client = args.client;
            reason = args.reason;
        }

        public ClientEventArgs(Client c, string r)
        {
            client = c;
            reason = r;
        }

        public ClientEventArgs()
        {
            client = new Client();
            reason = "";
        }
    }

    /// <summary>
    /// Carries the text that the listen thread also stores in _error when it cannot start.
    /// </summary>
    public class SocketErrorEventArgs
    {
        public string message;

        public SocketErrorEventArgs(SocketErrorEventArgs args)
        {
            message = args.message;
        }

        public SocketErrorEventArgs(string msg)
        {
            message = msg;
        }

        /// <summary>
        /// Leaves message null.
        /// </summary>
        public SocketErrorEventArgs()
        {
        }
    }


    //
    //  SOCKET
    //
    public class Socket : IDisposable
    {
        //
        //  EVENTS
        //
        public delegate void SocketErrorEventHandler(object sender, SocketErrorEventArgs e);
        public delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs e);
        public delegate void ClientConnectedEventHandler(Object sender, ClientEventArgs e);
        public delegate void ClientDisconnectedEventHandler(Object sender, ClientEventArgs e);

        /// <summary>
        /// The listen thread raises this only when it finds no IPv4 address for localhost or cannot
        /// bind and listen, and the thread ends right after.
        /// </summary>
        public event SocketErrorEventHandler        SocketError;
        /// <summary>
        /// Each event delivers one unescaped frame payload, without its braces.
        /// </summary>
        public event DataReceivedEventHandler       DataReceived;
        public event ClientConnectedEventHandler    ClientConnected;
        public event ClientDisconnectedEventHandler ClientDisconnected;


        /// <summary>
        /// Written by StartListening and StopListening, and cleared by the listen thread if startup
        /// fails; the thread checks it once per loop pass, so clearing it ends the thread after the
        /// current pass.
        /// </summary>
        private bool                _listening;
        private bool                _connected;
        private int                 _port;

        /// <summary>
        /// Replaced on each StartListening; StopListening joins the thread held here.
        /// </summary>
        private System.Threading.Thread     listenThread;
        /// <summary>
        /// Every add or removal goes through Array.Resize, which allocates a new array, so anyone
        /// holding an earlier reference keeps the old contents.
        /// </summary>
        private Client[]                    clients; 
        /// <summary>
        /// A flag guarding changes to clients. It is set and cleared only while _clientsLock is
        /// held.
        /// </summary>
        private bool                        _clients_busy;
        private readonly object             _clientsLock = new object();
        private string                      _error;

        //
        //  PROPERTIES
        //
        [Description("Whether the socket is listening for connections.")]
        [Category("Functionality")]
        public bool Listening
        {
          get { return _listening;  }
        }

        [Description("The port to connect through.")]
        [Category("Functionality")]
        public int Port
        {
            get { return _port; }
            // Changing the port while listening restarts the listener, which closes every client
            // socket and empties clients before binding the new port.
            set
            {
                _port = value;
                if(_listening)
                {
                    StopListening();
                    StartListening();
                }
            }
        }
        [Description("Whether the socket is connected to a target.")]
        [Category("Functionality")]
        public bool Connected
        {
          get { return _connected;  }
        }

        [Description("The clients.")]
        [Category("Data")]
        public Client[] Clients
        {
            // Returns the current array object itself; the listen thread may replace it with a new
            // one at any time.
            get { return clients; }
        }

        [Description("The last error message.")]
        [Category("Data")]
        public string LastError
        {
            get 
            {
                // Returns the stored message and clears it, so a second read returns an empty
                // string.
                string e = null;
                e = _error;
                _error = "";        // Clear the error      
                return(e);
            }
        }

        //
        //  CONSTRUCTOR
        //
        public Socket()
        {
            _listening  = false;
            _connected  = false;
            // Used both as the local listening port and as the remote port that Connect dials.
            _port       = 5200;

            Array.Resize(ref clients,0);
            _clients_busy = false;

            _error = "";
        }

        private void dispose()
        {

        }

        //
        //  Event Rasing
        //
        [Category("Action")]
        [Description("Event when a menu button is clicked")]
        public event EventHandler ButtonClicked;

        //
        //  START LISTENING
        //
        public void StartListening()
        {
            // A second call while listening does nothing, so Connect can call it each time.
            if(_listening) return;
            // Clears any clients left from a previous listen, before Connect can add one.
            lock(_clientsLock) { Array.Resize(ref clients,0); }
            listenThread = new Thread(ListenThreadFunction);
            _listening = true;
            listenThread.Start();
        }

        //
        //  STOP LISTENING
        //
        public void StopListening()
        {
            if(!_listening) return;
            _listening = false;
            // Waits until the listen thread sees _listening false and exits, unless called from that
            // thread. This takes up to one loop pass, about 100 ms plus receive time.
            if(Thread.CurrentThread != listenThread)
                listenThread.Join();                            // Wait for the thread to die
        }

        //
        //  CONNECT
        //  RETURNS: false == Fail, true == Success
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Connect(string address)
        {
            System.Net.Sockets.Socket sck=null;
            int n;

            // Make sure we don't already have a client to this address
            for(n = 0; n < clients.Length; n++)
            {
                if(clients[n].Address == address)
                {
                    _error = "A client is already connected on the address '" + address + "'";
                    return(false);
                }
            }

            sck = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Dials the same port number this instance listens on; a SocketException sets
                // _error and returns false, and other exceptions reach the caller.
                sck.Connect(address, _port);
                // If the connect call returns without a connection, the method returns false and
                // leaves _error unchanged.
                if(sck.Connected)
                {
                    // Create the remote endpoint
                    IPEndPoint remoteIpEndPoint = (IPEndPoint)sck.RemoteEndPoint;
                    // Start listening now that we have a client
                    StartListening();
                    // Wait for the clients array to not be busy
                    Monitor.Enter(_clientsLock);
                    // Insert the client into the clients array
                    _clients_busy = true;
                    // The client is added after StartListening because that call empties clients
                    // when listening had not yet started; the new ID is its index, for example 2
                    // when two clients already exist.
                    Array.Resize(ref clients,clients.Length + 1);
                    clients[clients.Length - 1] = new Client(remoteIpEndPoint.Address.ToString(),remoteIpEndPoint.Port,clients.Length - 1, sck);
                    _clients_busy = false;
                    Monitor.Exit(_clientsLock);
                    return(true);
                }
            }
            catch (SocketException)
            {
                _error = "A connection to the remote host '" + address + "' could not be made.";
            }
            return(false);
        }

        //
        //  SEND PACKET
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendPacket(Client client, byte[] data)
        {

            int n, len;
            byte[] buffer = null;

            // Leaves room for the payload plus '{', '}' and the newline, and grows by one byte for
            // each escaped byte; data {0x01, 0x7B} goes out as 7B 01 7E 8B 7D 0A.
            Array.Resize(ref buffer, data.Length + 3);
            len = 0;

            // Unlike the serial framing in ValteRenPort, no checksum is added here.
            buffer[len++] = (byte)'{';
            for(n = 0; n < data.Length; n++)
            {
                if(data[n] == '{' || data[n] == '}' || data[n] == '~') {
                    Array.Resize(ref buffer, buffer.Length + 1);
                    buffer[len++] = (byte)'~';
                    // Escaped bytes are sent plus 0x10, and the receive loop in this class
                    // subtracts 0x10, as ValteRenPort does.
                    buffer[len++] = (byte)(data[n] + 0x10);        // ASRL_ESCAPE
                }
                else {
                    buffer[len++] = data[n];
                }
            }
            buffer[len++] = (byte)'}';
            buffer[len++] = 10;         // This needs to be done because RealBasic is terrible at socket communications
                                        // It can't parse the packets correctly

            int sent = client._socket.Send(buffer);
            // A short count returns false with _error set; exceptions thrown by Send reach the
            // caller.
            if(sent != buffer.Length)
            {
                _error = "The data sent count (" + sent + ") did not match the length of the provided data (" + data.Length + ").";
                return(false);
            }
            return(true);
        }

        //
        //  SEND PACKET TO CLIENT ID
        //
        [return: MarshalAs(UnmanagedType.U1)]
        public bool SendPacket(int clientID, byte[] data)
        {
            // Sends to the first client whose stored ID matches, which after removals may not be
            // the client at that index.
            for(int n = 0; n < clients.Length; n++)
            {
                if(clients[n].ID == clientID) {
                    return(SendPacket(clients[n], data));
                }
            }
            _error = "Client ID not found.";
            return(false);
        }

        //
        //  DISCONNECT CLIENT / REMOVE CLIENT FROM ARRAY
        //
        public void DisconnectClient(Client client, string reason)
        {
            int n;
            Client c = null;

            // Tell the master that a client has disconnected
            c = new Client(client);
            // The event is raised with a copy of the client before the lock is taken and before
            // the socket closes, on whatever thread called this method.
            if(ClientDisconnected != null) ClientDisconnected(this, new ClientEventArgs(c, reason));

            // Wait for the clients array to not be busy
            Monitor.Enter(_clientsLock);
            _clients_busy = true;

            // Close the connection
            client._socket.Close();

            // Find the item in the array
            for(n = 0; n < clients.Length; n++)
            {
                // Matches by socket reference rather than by ID, so the client passed in may be a
                // copy.
                if(clients[n]._socket == client._socket)
                    break;
            }
            // Later entries move down one place as new Client copies, which share socket and
            // buffer but reset lastActivityTime to now; if no entry matched, n equals the length
            // and nothing moves or shrinks.
            for(int m = n; m < clients.Length - 1; m++)
            {
                clients[m] = new Client(clients[m + 1]);
            }
            // Resize to avoid empty array items
            if(n < clients.Length) Array.Resize(ref clients,clients.Length - 1);
            _clients_busy = false;
            Monitor.Exit(_clientsLock);
        }

        //
        //  LISTEN THREAD FUNCTION
        //
        public void ListenThreadFunction()
        {
            int n=0, len;
            System.Net.Sockets.Socket sck=null;
            System.Net.Sockets.Socket nsck;
            int count=0;
            byte data;
            int strt;
            byte[] temp = null;
            byte[] buffer = null;
            byte[] indata = null;
            byte[] endata = null;
            bool esc;
            System.DateTime    now, inactive;
            sck = new System.Net.Sockets.Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IPAddress    ipaddr = null;
                IPHostEntry  ipHostInfo = null;

                // Binds to the first IPv4 address of localhost, so only this machine can connect.
                ipHostInfo = Dns.GetHostEntry("localhost");
                for(n = 0; n < ipHostInfo.AddressList.Length; n++)
                {
                    if(ipHostInfo.AddressList[n].AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipaddr = ipHostInfo.AddressList[n];
                        break;
                    }
                }
                if(ipaddr == null) {
                    _error = "Could not find a valid socket host to listen on.";
                    _listening = false;
                    if(SocketError != null) SocketError(this, new SocketErrorEventArgs(_error));
                    return;
                }

                IPEndPoint   ipLocalEndPoint = new IPEndPoint(ipaddr,this._port);    // Bind to this port, this address
                sck.Bind(ipLocalEndPoint);
                sck.Listen(10);                     // 10 backlog connections maximum
            }
            catch(Exception e)
            {
                // Any failure while resolving, binding or listening ends the thread with
                // _listening false and SocketError raised.
                _error = "An error occured while opening the port. Error: " + e.Message;
                _listening = false;
                if(SocketError != null) SocketError(this, new SocketErrorEventArgs(_error));
                return;
            }
            while(_listening)
            {
                // Check if we can accept a new client
                if(sck.Poll(100,SelectMode.SelectRead))         // Poll the socket for a connection
                {
                    // Poll takes its timeout in microseconds, so the check above waits at most 0.1
                    // ms; most of each pass's delay is the 100 ms sleep at the end.
                    nsck = sck.Accept();
                    if(nsck.Connected)
                    {
                        // The limit counts every held client, including those added by Connect; a
                        // connection over the limit is disconnected at once, with only _error set.
                        if(clients.Length < 10)
                        {
                            // Wait for the clients array to not be busy
                            Monitor.Enter(_clientsLock);
                            _clients_busy = true;
                            // Insert the client into the clients array
                            Array.Resize(ref clients,clients.Length + 1);
                            // Create the remote endpoint
                            IPEndPoint remoteIpEndPoint = (IPEndPoint)nsck.RemoteEndPoint;
                            clients[clients.Length - 1] = new Client(remoteIpEndPoint.Address.ToString(),
                                                                             remoteIpEndPoint.Port,clients.Length - 1, nsck);             
                            // Tell the master that a new client has connected
                            _clients_busy = false;
                            Monitor.Exit(_clientsLock);
                            // Raised after the lock is released, on the listen thread.
                            if(ClientConnected != null) ClientConnected(this, new ClientEventArgs(clients[clients.Length - 1],""));
                        }
                        else {
                            _error = "A client tried connecting but we have reached the limit of " + 10;
                            nsck.Disconnect(true);
                        }
                    }
                }
                
                // temp stays at 10240 bytes, so one Receive takes at most 10 KB from a client per
                // pass.
                Array.Resize(ref temp,10240);          // Max. 10K received at a time
                // Go over the socket list and receive all available data
                for(n = 0; n < clients.Length; n++)
                {
                    try
                    {
                        Array.Resize(ref endata,0);
                        // If this zero-length Send throws, the outer catch disconnects the client.
                        clients[n]._socket.Send(endata);
                        if(clients[n]._socket.Connected)
                        {
                            // The 20 ms limit bounds Receive, and the SocketException thrown when
                            // it expires is swallowed below.
                            clients[n]._socket.ReceiveTimeout = 20;         // Wait 20ms for a maximum
                            try
                            {
                                if(clients[n]._socket.Available != 0)     // Connected but data available?
                                {
                                    count = clients[n]._socket.Receive(temp);
                                    // New bytes are appended after any bytes left unconsumed from
                                    // earlier passes; a read of zero bytes is treated as the peer
                                    // having closed.
                                    if(count != 0) {             // We got some data
                                        strt = clients[n]._inDataBuffer.Length;
                                        Array.Resize(ref clients[n]._inDataBuffer,strt + count);
                                        Array.Copy(temp,0,clients[n]._inDataBuffer,strt,count);
                                    }
                                    else 
                                    {
                                        // This client must have disconnected
                                        DisconnectClient(clients[n], "By User");
                                    }
                                }
                            }
                            catch(SocketException)
                            {
                            } // Receive() timeout
                        }
                        else {
                            // This client must have disconnected
                            DisconnectClient(clients[n], "Socket Closed");
                        }
                    }
                    catch(Exception e)
                    {
                        DisconnectClient(clients[n], "Socket Closed (Error: " + e.ToString() + ")");
                    }
                }

                // Loop through all the clients and make sure they are handled properly
                for(n = 0; n < clients.Length; n++)
                {
                    // Each client's buffer is scanned from its start on every pass, with the
                    // escape state reset, so an incomplete frame is scanned again once more bytes
                    // arrive.
                    esc = false;
                    count = 0;
                    Array.Resize(ref buffer,0);
                    while(count < clients[n]._inDataBuffer.Length)
                    {
                        data = clients[n]._inDataBuffer[count++];
                        if(esc == true) {               // If this is an escaped character
                            Array.Resize(ref buffer, buffer.Length + 1);
                            // Unescapes by subtracting 0x10, as ValteRenPort does.
                            buffer[buffer.Length - 1] = (byte)(data - 0x10);
                            esc = false;                            
                        }
                        else if(data == '{') {
                            // '{' discards anything collected so far, so bytes before a frame
                            // start are dropped.
                            Array.Resize(ref buffer, 0);
                        }
                        else if(data == '}') {                       // We are at the end
                            // The handler receives buffer itself; the resize below binds buffer to
                            // a new empty array, so the delivered array is not changed afterwards.
                            if(DataReceived != null) DataReceived(this, new DataReceivedEventArgs(clients[n],buffer));  
                            // Update the client activity
                            now = DateTime.Now;
                            clients[n].lastActivityTime = now;
                            // Remove the data from the client's incoming buffer
                            Array.Resize(ref buffer, 0);
                            // Moves the bytes after '}' to the front, shrinks the buffer to them
                            // and restarts the scan at 0; a '}' at index 7 of 12 bytes sets count
                            // to 8 and leaves 4 bytes.
                            strt = clients[n]._inDataBuffer.Length - count;
                            Array.Resize(ref endata,strt);
                            Array.Copy(clients[n]._inDataBuffer,count,endata,0,strt);
                            Array.Copy(endata,clients[n]._inDataBuffer,strt);
                            Array.Resize(ref clients[n]._inDataBuffer,strt);                             
                            count = 0;
                        }
                        else if(data == '~') {           // ASRL_ESCAPE
                            esc = true;
                        }
                        else
                        {
                            Array.Resize(ref buffer, buffer.Length + 1);
                            buffer[buffer.Length - 1] = data;
                        }
                    }

                    // If the returned data is larger than 500 bytes, we need to cut it to max 400
                    if(clients[n]._inDataBuffer.Length > 500)
                    {
                        Array.Resize(ref indata,400);
                        Array.Copy(clients[n]._inDataBuffer,clients[n]._inDataBuffer.Length - 400,indata,0,indata.Length);
                        Array.Copy(indata,clients[n]._inDataBuffer,indata.Length);
                        Array.Resize(ref clients[n]._inDataBuffer,indata.Length);      
                    }
                }

                // Clean up - Disconnect all clients that have timed out first
                for(n = 0; n < clients.Length; n++)
                {
                    now = DateTime.Now;
                    // Only a delivered frame counts as activity, so a client sending bytes without
                    // a complete frame still times out 15 minutes after its last frame or its
                    // creation.
                    inactive = clients[n].lastActivityTime.AddMinutes(15);

                    // 15 minutes of inactivity causes the client to be disconnected
                    if(inactive.CompareTo(now) < 0)
                    {
                        DisconnectClient(clients[n], "Timed Out");
                    }
                }

                // This sleep paces the loop and so sets how soon the Join in StopListening
                // returns.
                Thread.Sleep(100);
            }

            // Close all connections
            for(n = 0; n < clients.Length; n++)
            {
                // Every client socket is closed, but clients keeps its entries until the next
                // StartListening empties it.
                clients[n]._socket.Close();
            }

            sck.Close();
        }
        /***************** DESTRUCTOR ******************/
        protected virtual void Dispose(bool disposing)
        {
            if(disposing) {
                dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
