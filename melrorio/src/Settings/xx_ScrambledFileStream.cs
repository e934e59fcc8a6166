using System;
using System.IO;

namespace melrorio.Settings
{
    /// <summary>
    /// File stream that scrambles the bytes it writes and unscrambles the bytes it reads with a key; key 0 leaves them plain.
    /// </summary>
    public class xx_ScrambledFileStream : FileStream
    {
        private int m_key;

        public xx_ScrambledFileStream(string path, FileMode mode, FileAccess access, FileShare share)
            : base(path, mode, access, share)
        {
        }

        public int Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        public override int Read(byte[] array, int offset, int count)
        {
            long position = Position;
            int read = base.Read(array, offset, count);
            Scramble(array, offset, read, position);
            return read;
        }

        public override void Write(byte[] array, int offset, int count)
        {
            byte[] scrambled = new byte[count];
            Array.Copy(array, offset, scrambled, 0, count);
            Scramble(scrambled, 0, count, Position);
            base.Write(scrambled, 0, count);
        }

        private void Scramble(byte[] array, int offset, int count, long position)
        {
            if (m_key != 0)
            {
                for (int i = 0; i < count; ++i)
                {
                    array[offset + i] ^= (byte)(m_key + (position + i) * 7);
                }
            }
        }
    }
}
