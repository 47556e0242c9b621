/*
 * Carries a port's open state or received bytes to event handlers.
 */
using System;

namespace ElriRex
{
	public class SerialPortEventArgs : EventArgs
	{
		
		public bool isOpend = false;
		
		public byte[] receivedBytes = null;
		
		public SerialPortEventArgs()
		{
		}
	}
}
