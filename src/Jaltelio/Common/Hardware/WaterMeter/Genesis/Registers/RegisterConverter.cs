/*
 * Converts values to the byte order of the meter's registers, which hold the most significant byte
 * first.
 */
namespace Jaltelio.Common.Hardware.WaterMeter.Genesis.Registers
{
    public static class RegisterConverter
    {
        /// <summary>
        /// The four register bytes of a value, big-endian: 25 gives 00 00 00 19.
        /// </summary>
        public static byte[] ValueToByteArray(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
