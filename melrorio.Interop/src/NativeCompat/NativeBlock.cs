/*
 * Gives an eight-byte native value a sequential managed layout, passing copy and reset by pointer
 * to Module1 routines instead of touching the field directly.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NativeCompat
{
    [System.Runtime.CompilerServices.NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeBlock
    {
      /// <summary>
      /// Sole storage; one long fills the declared Size of 8.
      /// </summary>
      private long data;
      [SpecialName]
      public static unsafe void CopyFrom(
        NativeBlock* target,
        NativeBlock* source)
      {
        Module1.bsb(target, source);
      }

      [SpecialName]
      public static unsafe void Reset(
        NativeBlock* target)
      {
          Module1.bsa(target);
      }
    }

}
