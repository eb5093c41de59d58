/*
 * Resolves this machine's host name through DNS and returns the first IPv4 address it finds, or
 * null if there is none.
 */
namespace Dralelin.Core
{
	using System.Net;
	using System.Net.Sockets;

	public static class NetworkHelper
	{
		#region Methodes
		public static IPAddress GetCurrentIPAddress()
		{
			IPHostEntry host;
			host = Dns.GetHostEntry(Dns.GetHostName());
			foreach (IPAddress ip in host.AddressList)
			{
				if (ip.AddressFamily == AddressFamily.InterNetwork)
				{
					return ip;
				}
			}
			return null;
		}
		#endregion
	}
}
