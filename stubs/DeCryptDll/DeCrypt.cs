// Stand-in for the protector's DeCryptDll library (DESIGN.md §8): it decrypts nothing and hands
// the bytes back as they are.
namespace DeCryptDll
{
    public static class DeCrypt
    {
        public static byte[] DecryptByteArray(byte[] data)
        {
            return data;
        }
    }
}
