/*
 * Computes a 32-bit FNV-style hash of a string by XOR-and-multiply over its characters, returning
 * 0 for null input.
 */
namespace WelsaLio {
#pragma warning disable IDE0060
    sealed class _Hash {
        internal static uint Fnv1a(string data) {
            uint FNV_OFFSET_BASIS=0x811c9dc5;
            uint FNV_PRIME=0x1000193;
            uint hash=0;
            if(data!=null) {
                hash=FNV_OFFSET_BASIS;
                for(int i=0;i<data.Length;i++) {
                    // Each char is XORed in as a whole 16-bit value, and the multiply wraps modulo
                    // 2^32 in C#'s default unchecked context.
                    hash=(data[i]^hash)*FNV_PRIME;
                }
            }
            return hash;

        }
    }
#pragma warning restore IDE0060
}
