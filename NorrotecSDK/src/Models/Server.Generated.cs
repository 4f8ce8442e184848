/*
 * Concrete server type, adding only a parameterless constructor to ServerInfo.
 */
using Norrotec.SDK.Models;

namespace Norrotec.SDK.Models
{
	public class Server: ServerInfo
	{
        public Server()
		{
		}
	}
}
