/*
 * Holds id, desp and url for one online resource entry.
 */
namespace ElriRex
{
	public class OnlineRes
	{
		
		public int id { get; set; }
		
		public string desp { get; set; }
		
		public string url { get; set; }
	}
}
