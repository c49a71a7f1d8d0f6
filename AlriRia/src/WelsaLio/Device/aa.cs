/*
 * Translates between logical command ids with their values and the text commands a device takes,
 * in both directions, and checks received data. Building a command joins a prefix looked up from
 * the command id, the kd text, a value and a fixed suffix. One command id has its values swapped
 * through an eight-entry table, and parsing a device command applies the inverse of that table
 * through the ref parameter. Received data is accepted as is, and a stream counts as complete only
 * when it ends with two line-feed bytes.
 */
using WelsaLio.Device.AudioProcessors.API.DolbyCP950;
using AlriRia.AudioProcessor;
using System;
using System.IO;

namespace WelsaLio.Device
{
    internal sealed class aa : aj
    {

        private readonly byte[] terminator;

        /// <summary>
        /// Builds the outgoing command text. If the id is unknown, the prefix from the lookup below
        /// is empty, but kd, the value and the suffix are still appended.
        /// </summary>
        protected override string __n4632df9e06a0bd5233c3beb5(string commandId, string value)
        {
            var command = __n740c61a4a28d5c8b663ea666(commandId);
            command += kd;
            // Only this command id has its value translated, and the comparison ignores case. A
            // value outside the eight listed ones adds nothing, so the command ends with kd
            // directly followed by the suffix.
            if (StringComparer.OrdinalIgnoreCase.Equals(commandId, u.ib(-1556853701)))
            {
                if (value == u.ib(-1556853369))
                {
                    command += u.ib(-1556853433);
                }
                else if (value == u.ib(-1556853345))
                {
                    command += u.ib(-1556853414);
                }
                else if (value == u.ib(-1556853353))
                {
                    command += u.ib(-1556853394);
                }
                else if (value == u.ib(-1556853329))
                {
                    command += u.ib(-1556853406);
                }
                else if (value == u.ib(-1556853337))
                {
                    command += u.ib(-1556853386);
                }
                else if (value == u.ib(-1556853313))
                {
                    command += u.ib(-1556853494);
                }
                else if (value == u.ib(-1556853321))
                {
                    command += u.ib(-1556853473);
                }
                else if (value == u.ib(-1556853425))
                {
                    command += u.ib(-1556853483);
                }
            }
            else
            {
                // Every other command carries its value verbatim.
                command += value;
            }

            command += u.ib(-1556853732);
            return command;
        }

        /// <summary>
        /// Maps a command id to its device prefix by comparing an upper-cased copy of the id. An
        /// unmatched id yields an empty string rather than an exception, while a null id throws on
        /// ToUpper.
        /// </summary>
        protected override string __n740c61a4a28d5c8b663ea666(string commandId)
        {
            var upper = commandId.ToUpper();
            if (upper == u.ib(-1556853741))
            {
                return u.ib(-1556853466);
            }
            if (upper == u.ib(-1556853722))
            {
                return u.ib(-1556853456);
            }
            if (upper == u.ib(-1556853701))
            {
                return u.ib(-1556853029);
            }
            return string.Empty;
        }

        /// <summary>
        /// Does the reverse of the two methods above: the lower-cased device prefix selects the
        /// command id. An unknown prefix returns an empty id and leaves value untouched.
        /// </summary>
        protected override string __n66b2bfd85e39ed40e4c4a6cc(string deviceCommand, ref string value)
        {
            string commandId = string.Empty;
            string lower = deviceCommand.ToLower();
            if (lower == u.ib(-1556853466))
            {
                commandId = u.ib(-1556853741);
            }
            else if (lower == u.ib(-1556853456))
            {
                commandId = u.ib(-1556853722);
            }
            else if (lower == u.ib(-1556853029))
            {
                commandId = u.ib(-1556853701);
                // The eight pairs below are the forward table reversed, so a value built by the
                // first method round-trips back to what the caller passed in. A device value not
                // listed passes through unchanged.
                string deviceValue = value;
                if (deviceValue == u.ib(-1556853433))
                {
                    value = u.ib(-1556853369);
                }
                else if (deviceValue == u.ib(-1556853414))
                {
                    value = u.ib(-1556853345);
                }
                else if (deviceValue == u.ib(-1556853394))
                {
                    value = u.ib(-1556853353);
                }
                else if (deviceValue == u.ib(-1556853406))
                {
                    value = u.ib(-1556853329);
                }
                else if (deviceValue == u.ib(-1556853386))
                {
                    value = u.ib(-1556853337);
                }
                else if (deviceValue == u.ib(-1556853494))
                {
                    value = u.ib(-1556853313);
                }
                else if (deviceValue == u.ib(-1556853473))
                {
                    value = u.ib(-1556853321);
                }
                else if (deviceValue == u.ib(-1556853483))
                {
                    value = u.ib(-1556853425);
                }
            }

            return commandId;
        }

        /// <summary>
        /// Accepts any byte array, including an empty or null one, since the argument is never
        /// read.
        /// </summary>
        protected override bool __n51443f36dd9bd5dd59f2d31e(byte[] data)
        {
            return true;
        }

        protected override byte[] __n6a71059d9a4a38bad3946b05()
        {
            return terminator;
        }

        /// <summary>
        /// A stream shorter than two bytes can't hold the two-byte ending, so it is rejected before
        /// seeking.
        /// </summary>
        protected override bool __n4fce8bde6c8c07715b5af76c(StreamReader reader)
        {
            if (reader.BaseStream.Length < 2L)
            {
                return false;
            }

            // After this check the stream is left one byte before its end if the first byte fails,
            // or at its end otherwise.
            reader.BaseStream.Seek(-2L, SeekOrigin.End);

            // Byte 10 is a line feed and both final bytes must be one, so a stream ending in a
            // single newline or in CR LF fails.
            if (reader.BaseStream.ReadByte() != 10 || reader.BaseStream.ReadByte() != 10)
            {
                return false;
            }

            return true;
        }
    }
}
