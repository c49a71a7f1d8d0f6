// Placeholder (stand-in): the program's hidden-string table. Each field is an opaque token made from
// its number alone; the hidden text is not decoded and not put in its place.
namespace AlriRia
{
	internal static class _Lib_Base
	{ // Begin class _Lib_Base
		internal static readonly string _UDLS_2690 = "2690";
		internal static readonly string _UDLS_3838 = "3838";
		internal static readonly string _UDLS_3940 = "3940";
		internal static readonly string _UDLS_5637 = "5637";
		internal static readonly string _UDLS_8681 = "8681";
		internal static readonly string _UDLS_9650 = "9650";
		internal static readonly string _UDLS_9654 = "9654";
		internal static readonly string _UDLS_11745 = "11745";
		internal static readonly string _UDLS_14530 = "14530";
		internal static readonly string _UDLS_15532 = "15532";
		internal static readonly string _UDLS_16655 = "16655";
		internal static readonly string _UDLS_16884 = "16884";
		internal static readonly string _UDLS_21627 = "21627";
		internal static readonly string _UDLS_24803 = "24803";
	} // End class _Lib_Base
}
