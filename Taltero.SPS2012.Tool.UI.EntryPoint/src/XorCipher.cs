internal static class XorCipher
{
    /// <summary>
    /// Key needs at least three bytes; data is overwritten in place and returned.
    /// </summary>
    public static byte[] Transform(byte[] key, byte[] data)
    {
        byte k1 = key[1]; //key[0] - lowByte, key[2] - highByte
        int N = data.Length; //размер данных
        // + binds tighter than ^: (N + 11) ^ (k1 + 7), truncated.
        byte k2 = (byte)(N + 11 ^ k1 + 7); //пролог

        uint UberKey = (uint)(key[0] | (key[2] << 8)) + (uint)(k2 << 3); //lowByte | highByte + пролог

        int UegK3 = 0; //16-битный элемент последовательности ГПСЧ

        for (int i = 0; i < N; i++)
        {
            if ((i % 2 == 0)) // новое число ГПСЧ на каждые два байта
            {
                UberKey = UberKey * 214013 + 2531011;
                UegK3 = (int)(UberKey >> 16); //2 старших байта числа
            }

            byte UegK4 = (byte)UegK3; //младший байт
            UegK3 >>= 8; //следующий байт из 16 бит

            byte m = data[i];
            data[i] = (byte)(m ^ k1 ^ k2 + 3 ^ UegK4);
            // Chains on the input byte, not the output.
            k2 = m;
        }

        return data;
    }
}
