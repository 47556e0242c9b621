/*
 * Changes the XON/XOFF flow-control thresholds of an opened SerialPort by editing the settings
 * that its internal stream keeps. It uses reflection to read the stream's private handle and its
 * dcb field. It then sets XonLim and XoffLim on that dcb object and passes a marshalled copy to
 * the Win32 SetCommState call. The changed dcb is written back into the stream only after the
 * driver accepts it, so the stream's stored settings and the device stay in step.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Security.Permissions;

namespace valmerix
{
	internal static class SerialPortExtensions
	{
		
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern bool SetCommState(SafeFileHandle hFile, IntPtr lpDCB);
		
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		public static void SetXonXoffLimits(this SerialPort port, ushort xonLimit, ushort xoffLimit)
		{
			// An extension method can be called on a null reference, so the null check is made
			// explicitly.
			if (port == null)
				throw new NullReferenceException();
			// due to internal implementation of SerialPort.BaseStream
			// we cannot change xon/xoff limits at least until port gets opened
			if (port.BaseStream == null)
				throw new InvalidOperationException("Cannot change limit until after the port has been opened.");
			try
			{
				object serialStream = port.BaseStream;
				Type stype = serialStream.GetType();
				// internal SafeFileHandle handle=serialStream._handle;
				SafeFileHandle handle = (SafeFileHandle)stype.GetField("_handle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(serialStream);
				// internal DCB dcb=serialStream.dcb;
				FieldInfo dcbFiledInfo = stype.GetField("dcb", BindingFlags.Instance | BindingFlags.NonPublic);
				// DCB dcb=serialStream.dcb;
				object dcb = dcbFiledInfo.GetValue(serialStream);
				// modify now the DCB stucture
				Type dcbType = dcb.GetType();
				// SetValue boxes the ushort arguments, so these fields must be declared as ushort;
				// any other type throws, and the catch at the end wraps that error.
				dcbType.GetField("XonLim").SetValue(dcb, xonLimit);
				dcbType.GetField("XoffLim").SetValue(dcb, xoffLimit);
				// The buffer is sized to the structure's marshalled layout and is freed in finally
				// even when SetCommState fails.
				IntPtr hGlobal = Marshal.AllocHGlobal(Marshal.SizeOf(dcb));
				try
				{
					Marshal.StructureToPtr(dcb, hGlobal, false);
					// SetLastError on the import keeps the Win32 error code readable here; on
					// failure the stream's dcb is left unchanged.
					if (!SetCommState(handle, hGlobal))
						throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
					else
						dcbFiledInfo.SetValue(serialStream, dcb);
				}
				finally
				{
					if (hGlobal != default(IntPtr))
						Marshal.FreeHGlobal(hGlobal);
				}
			}
			catch (System.Security.SecurityException) { throw; }
			catch (System.OutOfMemoryException) { throw; }
			catch (System.ComponentModel.Win32Exception) { throw; }
			catch (Exception ex)
			{
				// Other failures, such as a field lookup returning null, are wrapped so the caller
				// gets a single exception type.
				throw new ApplicationException("SetXonXoffLimits has failed due to incorrect assumptions about System.IO.Ports.SerialStream which is an internal type.", ex);
			}
		}
	}
}
