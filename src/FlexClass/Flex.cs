/*
 * Wraps native license calls that all share one job handle stored in Module1.jobHandle. Init must
 * run before any checkout, checkin, license-file or expiry call, and DeInit frees the handle and
 * sets it to null. Each string argument is copied into unmanaged ANSI memory for the call.
 * Checkout saves the raw native result in LastFlexErrorCode and its mapped category in
 * LastErrorCode, and the two getters return those values.
 */
using System;
using System.Runtime.InteropServices;

namespace FlexClass
{
	public class FlexUserInfo
	{
		public string m_UserName;

		public string m_Client;

		public FlexUserInfo(string userName, string client)
		{
			this.m_UserName = userName;
			this.m_Client = client;
		}
	}

	public class FlexBorrowInfo
	{
		public string m_FeatureName;

		public string m_VendorName;

		public DateTime m_Start;

		public DateTime m_End;
	}

	public partial class Flex
	{
		public FlexErrorCodes LastErrorCode;

		public int LastFlexErrorCode;

		/// <summary>
		/// GetDaysUntilExpiration returns this sentinel when no config is found for the feature.
		/// </summary>
		public static int FeatureNotFound = 12345678;

		unsafe public void Init()
		{
			Module1.jobHandle = Module1.lc_new_job();
		}

		unsafe public void DeInit()
		{
			Module1.lc_free_job(Module1.jobHandle);
			Module1.jobHandle = null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Checkout(string feature)
		{
			// Uses version "1.0" when the caller gives none.
			return this.Checkout(feature, "1.0");
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Checkout(string feature, string version)
		{
			sbyte* ptr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(feature);
			sbyte* ptr2 = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(version);
			// Only a native result of 0 counts as success.
			this.LastFlexErrorCode = Module1.lc_checkout(Module1.jobHandle, ptr, ptr2);
			this.LastErrorCode = this.MapFlexError(this.LastFlexErrorCode);
			// Both buffers are freed only after the error fields are set.
			Marshal.FreeHGlobal((IntPtr)((void*)ptr2));
			Marshal.FreeHGlobal((IntPtr)((void*)ptr));
			return this.LastFlexErrorCode == 0;
		}

		unsafe public void Checkin(string feature)
		{
			sbyte* ptr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(feature);
			// Checkin leaves both error fields unchanged.
			Module1.lc_checkin(Module1.jobHandle, ptr, 0);
			Marshal.FreeHGlobal((IntPtr)((void*)ptr));
		}

		unsafe public void SetLicense(string licenseFile)
		{
			sbyte* license = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(licenseFile);
			Module1.lc_set_attr(Module1.jobHandle, 56, license);
		}

		public FlexErrorCodes GetLastError()
		{
			return this.LastErrorCode;
		}

		public int GetLastFlexError()
		{
			return this.LastFlexErrorCode;
		}

		unsafe public int GetDaysUntilExpiration(string feature)
		{
			sbyte* ptr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(feature);
			// Stays at the sentinel unless a config is found for the feature.
			int result = Flex.FeatureNotFound;
			config* featureConfig = this.FindFeatureConfig(ptr);
			if (featureConfig != null)
			{
				result = Module1.lc_expire_days(Module1.jobHandle, featureConfig);
			}
			Marshal.FreeHGlobal((IntPtr)((void*)ptr));
			return result;
		}

		unsafe private config* FindFeatureConfig(sbyte* feature)
		{
			return Module1.lc_get_config(Module1.jobHandle, feature);
		}

		public int Dummy(int a, int b)
		{
			return Module1.rand() + a + b;
		}

		public void Dummy(int a)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsRalnotra()
		{
			return Module1.bIsRalnotra;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsFord()
		{
			return Module1.bIsFord;
		}

		public FlexErrorCodes MapFlexError(int ErrCode)
		{
			FlexErrorCodes result;
			// For example, -96 or -15 gives FLEX_NETWORK_ERROR, -10 gives FLEX_EXPIRED, -4 gives
			// FLEX_MAX_USERS and -18 gives FLEX_UNSUPPORTED_FEATURE. Any other code, such as 0 or
			// -1, falls through to FLEX_NO_ERROR.
			if (ErrCode != -96 && ErrCode != -15)
			{
				if (ErrCode != -10)
				{
					if (ErrCode != -4)
					{
						if (ErrCode != -18)
						{
							result = FlexErrorCodes.FLEX_NO_ERROR;
						}
						else
						{
							result = FlexErrorCodes.FLEX_UNSUPPORTED_FEATURE;
						}
					}
					else
					{
						result = FlexErrorCodes.FLEX_MAX_USERS;
					}
				}
				else
				{
					result = FlexErrorCodes.FLEX_EXPIRED;
				}
			}
			else
			{
				result = FlexErrorCodes.FLEX_NETWORK_ERROR;
			}
			return result;
		}
	}
}
