/*
 * Holds a list of message strings that starts empty, so callers can add to it at once.
 */
namespace Norrotec.SDK.Models
{
	using System.Collections.Generic;

	public class MissionMessage
	{
		public List <string> messages { get; set; } = new List<string>();
	}
}
