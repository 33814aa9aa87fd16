/*
 * Declares the managed entry points into the native MSOCore.dll fingerprint library, grouped into
 * core setup, template database, matching, settings and sensor enumeration. Every import uses
 * Cdecl and an explicit EntryPoint, so a managed name can change freely but each EntryPoint string
 * must match the native export exactly. Each call returns an int status from the native side.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvraVo
{
	public class MORPHOAPI
	{
		#region Core
		[DllImport("MSOCore.dll", EntryPoint = "InitRalsalioBiometric", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_Initialize(nint fpWndHandle, nint msgWndHandle);		
		/// <summary>
		/// The native side keeps this delegate only as a function pointer, so the caller must hold
		/// a managed reference to it for as long as notifications can arrive, or the garbage
		/// collector may collect it.
		/// </summary>
		[DllImport("MSOCore.dll", EntryPoint = "SetCommandNotificationCallback", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_SetCommandNotificationCallback(OnReceiveCommandNotificationDelegate commandNotificationCallback);
		#endregion

		#region Database
		/// <summary>
		/// SizeParamIndex = 2 makes the marshaller take the element count of data from size, so
		/// size should equal data.Length.
		/// </summary>
		[DllImport("MSOCore.dll", EntryPoint = "AddTemplateItem", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_AddTemplateItem(int templateType, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] data, int size, ref byte index);		
		#endregion

		#region Match
		[DllImport("MSOCore.dll", EntryPoint = "VerifyFingerprint", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_VerifyFingerprint(ref nint size);
		[DllImport("MSOCore.dll", EntryPoint = "AbortVerifyFingerprint", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_AbortVerify();
		[DllImport("MSOCore.dll", EntryPoint = "ClearTemplateList", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_ClearTemplateList();
		[DllImport("MSOCore.dll", EntryPoint = "SetMatchingThreshold", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_SetMatchingThreshold(int threshold);
		[DllImport("MSOCore.dll", EntryPoint = "SetMatchingStrategy", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_SetMatchingStrategy(int matchingStrategy);
		#endregion

		#region Settings
		[DllImport("MSOCore.dll", EntryPoint = "SetFPDetectionTimeout", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_SetFPDetectionTimeout(int timeout);
		[DllImport("MSOCore.dll", EntryPoint = "SetLEDModeOnDetectFP", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_SetLEDModeOnDetectFP(int ledMode);
		#endregion

		#region Sensor
		/// <summary>
		/// The buffer length is taken from size, which is passed by reference so the native call
		/// can write a value back.
		/// </summary>
		[DllImport("MSOCore.dll", EntryPoint = "EnumDevices", CallingConvention = CallingConvention.Cdecl)]
		public static extern int MSO_EnumDevices([MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] byte[] devices, ref nint size);		
		#endregion
	}
}
