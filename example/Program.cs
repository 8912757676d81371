/*
 * Runs two licence clients from the command line: Flex gets args[0] through SetLicense and uses
 * args[1] as the feature to check out, query and check in between Init and DeInit, and
 * MelmedexLicense then uses args[2] as its licence ID.
 */
using System;
using FlexClass;
using QuameLor;

namespace Example
{
	public class Program
	{
		public static void Main(string[] args)
		{
			Flex flex = new Flex();
			flex.Init();
			flex.SetLicense(args[0]);
			Console.WriteLine("Checkout(" + args[1] + "): " + flex.Checkout(args[1]));
			Console.WriteLine("GetLastError: " + flex.GetLastError() + ", GetLastFlexError: " + flex.GetLastFlexError());
			Console.WriteLine("GetDaysUntilExpiration: " + flex.GetDaysUntilExpiration(args[1]));
			Console.WriteLine("IsRalnotra: " + flex.IsRalnotra() + ", IsFord: " + flex.IsFord());
			flex.Checkin(args[1]);
			flex.DeInit();

			// This parse runs only after DeInit, so a non-numeric args[2] throws FormatException
			// once the Flex session has already closed.
			int licenseID = int.Parse(args[2]);
			MelmedexLicense license = new MelmedexLicense();
			Console.WriteLine("CheckLicense(" + licenseID + "): " + license.CheckLicense(licenseID));
			Console.WriteLine("CheckInLicense: " + license.CheckInLicense(licenseID));
			Console.WriteLine("Shutdown: " + license.Shutdown());
		}
	}
}
