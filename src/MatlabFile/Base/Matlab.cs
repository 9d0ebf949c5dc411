/*
 * Writes a MATLAB file by stream: the constructor writes the whole header at once, WriteMatrix can
 * then be called any number of times, each call appending one matrix, and Dispose closes the file.
 * Each matrix element is built from the private Element helper, which writes a tag of type and
 * byte count, the data and zero padding.
 */
using System;
using System.IO;
using System.Text;
using MatlabFile.Data;

namespace MatlabFile.Base
{
    /// <summary>
    /// Writes a level 5 MAT-file: the 128-byte header, then one miMATRIX element per double
    /// array, each sub-element padded to 8 bytes.
    /// </summary>
    public class Matlab : IDisposable
    {
        public static string Filter = "MATLAB files (*.mat)|*.mat";

        readonly BinaryWriter writer;

        public Matlab(string FileName)
        {
            writer = new BinaryWriter(File.Create(FileName));
            string text = "MATLAB 5.0 MAT-file, Created on: " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture);
            writer.Write(Encoding.ASCII.GetBytes(text.PadRight(116)));
            writer.Write(new byte[8]);
            // BinaryWriter writes the version little-endian, and the characters IM tell a reader
            // that the file is in that byte order.
            writer.Write((ushort)0x0100);
            writer.Write(Encoding.ASCII.GetBytes("IM"));
        }

        /// <summary>
        /// Rounds a size up to a multiple of 8: 5 gives 8, 16 stays 16.
        /// </summary>
        static int Padded(int size) => (size + 7) / 8 * 8;

        void Element(MElementType type, byte[] data)
        {
            writer.Write((uint)type);
            writer.Write((uint)data.Length);
            writer.Write(data);
            writer.Write(new byte[Padded(data.Length) - data.Length]);
        }

        /// <summary>A double array, rows x columns, under the name.</summary>
        public void WriteMatrix(string Name, double[,] Values)
        {
            int rows = Values.GetLength(0), columns = Values.GetLength(1);
            byte[] name = Encoding.ASCII.GetBytes(Name);
            // MATLAB stores arrays column by column, so element (r, c) goes to index c * rows + r:
            // with 3 rows, (1, 1) lands at index 4, byte 32.
            byte[] real = new byte[rows * columns * sizeof(double)];
            for (int c = 0; c < columns; c++)
                for (int r = 0; r < rows; r++)
                    BitConverter.GetBytes(Values[r, c]).CopyTo(real, (c * rows + r) * sizeof(double));
            writer.Write((uint)MElementType.Matrix);
            // 16 and 16 bytes for the flags and dimension sub-elements, then the name and data
            // tags of 8 each with their padded data; real.Length is already a multiple of 8.
            writer.Write((uint)(16 + 16 + 8 + Padded(name.Length) + 8 + real.Length));
            Element(MElementType.UINT32, BitConverter.GetBytes((ulong)MMatrixType.DoubleArray));
            // Rows in the low four bytes and columns in the high ones give two little-endian int32
            // values.
            Element(MElementType.INT32, BitConverter.GetBytes((ulong)(uint)rows | (ulong)(uint)columns << 32));
            Element(MElementType.INT8, name);
            Element(MElementType.Double, real);
        }

        public void Dispose() => writer.Dispose();
    }
}
