/*
 * Fixed 3x3 float matrix stored inline in row-major order, so it can sit inside marshalled
 * structs, with an accessor that copies it out.
 */
using System.Runtime.InteropServices;

namespace Eltador.VRay.Material
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Matrix
    {
        private fixed float values[Rows * Columns];
        public const int Rows = 3;
        public const int Columns = 3;

        public float[,] Values
        {
            get
            {
                // Each read allocates a new array, so edits to it do not change the struct.
                var values = new float[Rows, Columns];
                for (int row = 0; row < Rows; row++)
                {
                    for (int column = 0; column < Columns; column++)
                    {
                        // Row-major index: row 1, column 2 maps to 1*3+2 = 5.
                        values[row, column] = this.values[row * Columns + column];
                    }
                }
                return values;
            }
        }
    }
}
