using System;

namespace ValteRen
{
    /// <summary>
    /// One command for ValteRenPort: the source and target addresses and the subpackets sent after
    /// them, each a command byte and its data.
    /// </summary>
    internal class VC_PACKET : IDisposable
    {
        internal class SUBPACKET
        {
            public byte command;
            public byte[] data = new byte[0];
        }

        public byte source_id;
        public byte target_id;
        public SUBPACKET[] subpackets;

        public void clear()
        {
            source_id = 0;
            target_id = 0;
            subpackets = new SUBPACKET[0];
        }

        public void Dispose()
        {
            subpackets = null;
        }
    }
}
