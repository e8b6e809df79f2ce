using System.Net;
using System.Net.Sockets;

namespace ClassLibraryCommon
{
	/// <summary>
	/// 网络连接相关
	/// </summary>
	public class ClassRAS
	{
		// 作用：获得本机的IP地址（第一个IPv4地址，没有则为127.0.0.1）
		public static string GetLocalHostIPAddress()
		{
			try
			{
				// A DNS failure or having no IPv4 address falls back to loopback, and IPv6
				// addresses are skipped.
				foreach (IPAddress address in Dns.GetHostAddresses(Dns.GetHostName()))
				{
					if (address.AddressFamily == AddressFamily.InterNetwork)
						return address.ToString();
				}
			}
			catch (SocketException)
			{
			}
			return "127.0.0.1";
		}
	}
}
