/*
 * Gives fixed display text for the connection error states; any value other than Disconnect reads
 * "Connection error".
 */
namespace WelsaLio {
    static class _Messages {
        public enum ErrorStats {
            Disconnect,
            Connect_Error
        }

        public static string GetMessage(this ErrorStats p_Stat) {
            return p_Stat==ErrorStats.Disconnect ? "Disconnected" : "Connection error";
        }
    }
}
