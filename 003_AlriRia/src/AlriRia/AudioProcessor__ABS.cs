using WelsaLio._TcpIp;
using System.IO.Ports;
using System.Net.Sockets;

namespace AlriRia
{
	public partial class AudioProcessor
	{ // Begin class AudioProcessor

		/// <summary>
		/// One reported parameter. Param is the lookup key, compared with a case-sensitive ordinal
		/// match.
		/// </summary>
		public struct S_Status
		{
			public string Param;
			public string Value;
		}
	} // End class AudioProcessor
}
