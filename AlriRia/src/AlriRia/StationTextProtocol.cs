/*
 * Maps three station commands to lowercase keys and back, ignoring case and giving an empty string
 * for unknown names, and tests raw byte frames and stream endings against line feed and carriage
 * return bytes.
 */
using System.IO;

namespace AlriRia
{
    /// <summary>   Translates station commands and checks received data. </summary>
    ///
    /// <date>  2020/9/18. </date>
    internal sealed class StationTextProtocol : StationProtocol
    {
        private readonly byte[] _Header;

        protected override string Command_to_key(string command)
        {
            // Upper-casing makes "move" and "Move" both map to cmd_move; a null command throws
            // here.
            switch (command.ToUpper())
            {
                case "MOVE":
                    return "cmd_move";
                case "UNRESTRICT":
                    return "cmd_unrestrict";
                case "PAUSE":
                    return "cmd_pause";
                default:
                    return string.Empty;
            }
        }

        protected override string Key_to_command(string key, ref string value)
        {
            switch (key.ToLower())
            {
                case "cmd_move":
                    return "MOVE";
                case "cmd_unrestrict":
                    return "UNRESTRICT";
                case "cmd_pause":
                    return "PAUSE";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// For example, five bytes that start 10,10 and end 10,10 give false, while five bytes
        /// starting with 65 give true; four or fewer bytes always give false.
        /// </summary>
        protected override bool Check_frame(byte[] data)
        {
            if (data.Length <= 4)
                return false;
            if (data[0] != 10 || data[1] != 10)
                return true;
            if (data[data.Length - 2] == 10 && data[data.Length - 1] == 10)
                return false;
            return true;
        }

        protected override byte[] Get_header()
        {
            return _Header;
        }

        protected override bool Ends_with_newline(StreamReader reader)
        {
            if (reader.BaseStream.Length < 2)
                return false;
            // The two reads leave the base stream positioned at its end; Length and Seek need a
            // seekable stream.
            reader.BaseStream.Seek(-2, SeekOrigin.End);
            if (reader.BaseStream.ReadByte() != 13 || reader.BaseStream.ReadByte() != 10)
                return false;
            return true;
        }
    }
}
