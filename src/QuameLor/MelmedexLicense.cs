/*
 * Holds a native license client that the constructor creates, and uses it to check numeric license
 * IDs out and in. Every method returns false, without making a native call, when the client
 * pointer is null.
 */
using System.Runtime.InteropServices;
namespace QuameLor
{
	unsafe public class MelmedexLicense
	{
		private anslic_client* LicenseClient;

		unsafe public MelmedexLicense()
		{
			this.LicenseClient = Module1.anslic_init();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool Shutdown()
		{
			if (this.LicenseClient == null)
			{
				return false;
			}
			Module1.anslic_shutdown(this.LicenseClient);
			return true;
		}

		public void CheckTranslators()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool CheckLicense(int LicenseID)
		{
			byte checkedOut = 0;
			bool result;
			if (this.LicenseClient == null)
			{
				result = false;
			}
			else
			{
				// Asks for a count of 1, and any nonzero native boolean counts as a successful
				// checkout.
				if (Module1.anslic_checkout(this.LicenseClient, LicenseID, 1) == (anslic_bool)0)
				{
					checkedOut = 0;
				}
				else
				{
					checkedOut = 1;
				}
				result = (checkedOut > 0);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		unsafe public bool CheckInLicense(int LicenseID)
		{
			bool result;
			if (this.LicenseClient == null)
			{
				result = false;
			}
			else
			{
				// Returns true whenever a client exists, since no native result is read here.
				Module1.anslic_checkin(this.LicenseClient, LicenseID, 1);
				result = true;
			}
			return result;
		}
	}
}
