// Stand-in for the native libraries the licence assembly calls: the FlexNet licensing client (lc_*),
// the Melmedex licensing client (anslic_*) and the C runtime's rand. There is no licence server:
// every checkout is refused.
using System;
using System.Runtime.InteropServices;

struct LM_HANDLE { }

struct config { }

struct anslic_client { }

enum anslic_bool { }

unsafe static partial class Module1
{
	public static LM_HANDLE* lc_new_job()
	{
		return (LM_HANDLE*)Marshal.AllocHGlobal(sizeof(LM_HANDLE));
	}

	public static void lc_free_job(LM_HANDLE* job)
	{
		Marshal.FreeHGlobal((IntPtr)job);
	}

	/// <summary>
	/// Ignores the attribute and value, while the real lc_set_attr records them on the job.
	/// </summary>
	public static void lc_set_attr(LM_HANDLE* job, int attr, sbyte* value)
	{
	}

	// -15: cannot connect to the licence server.
	public static int lc_checkout(LM_HANDLE* job, sbyte* feature, sbyte* version)
	{
		return -15;
	}

	public static void lc_checkin(LM_HANDLE* job, sbyte* feature, int keepConnection)
	{
	}

	public static config* lc_get_config(LM_HANDLE* job, sbyte* feature)
	{
		return null;
	}

	public static int lc_expire_days(LM_HANDLE* job, config* featureConfig) => throw new NotSupportedException("no config is handed out");

	public static anslic_client* anslic_init()
	{
		return (anslic_client*)Marshal.AllocHGlobal(sizeof(anslic_client));
	}

	public static anslic_bool anslic_checkout(anslic_client* client, int licenseID, int count)
	{
		return (anslic_bool)0;
	}

	public static void anslic_checkin(anslic_client* client, int licenseID, int count)
	{
	}

	public static void anslic_shutdown(anslic_client* client)
	{
		Marshal.FreeHGlobal((IntPtr)client);
	}

	public static int rand()
	{
		return Random.Shared.Next(32768);
	}
}
