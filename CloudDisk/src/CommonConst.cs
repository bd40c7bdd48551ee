/*
 * Holds the registry subkey path as a compile-time constant.
 */
namespace CloudDisk
{
	internal class CommonConst
	{
		/// <summary>
		/// Doubled backslashes become single registry path separators.
		/// </summary>
		public const string REGISTRY_KEY = "Software\\Jallatra\\CloudDisk";
	}
}
