/*
 * A COM-visible interface exposing two boolean checks, one for registry availability and one for
 * DNS.
 */
using System.Runtime.InteropServices;

namespace HtmlAgilityPack
{
	[ComVisible(true)]
	public interface IPermissionHelper
	{
		bool GetIsRegistryAvailable();
		bool GetIsDnsAvailable();
	}
}
