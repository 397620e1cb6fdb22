using System;
using System.IO;
using System.Media;

namespace Utilities
{
    public static class Misc
    {
        // Held so the sound isn't collected while it plays.
        private static SoundPlayer player;

        /// <summary>
        /// CRC-16 (CCITT: polynomial 0x1021, start 0xFFFF) of the first length bytes of data.
        /// </summary>
        public static short DoChecksum(int length, byte[] data)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return unchecked((short)crc);
        }

        /// <summary>Starts playing a wave file; false when it can't be read or played.</summary>
        public static bool PlaySoundFile(string filename)
        {
            try
            {
                player = new SoundPlayer(filename);
                player.Load();
                player.Play();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Writes data to filename, replacing any file already there.</summary>
        public static void SaveFileData(string filename, byte[] data)
        {
            File.WriteAllBytes(filename, data);
        }
    }
}
