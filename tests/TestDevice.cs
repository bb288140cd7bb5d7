using System;
using System.IO;

using AndroidDevice;
using DinkyMouse;

namespace Tests
{
	// Shared by the tests: a fresh data folder, the app started on the main menu, a string resource.
	static class TestDevice
	{
		public static string NewDataDir ()
		{
			return Path.Combine (Path.GetTempPath (), "dm-test-" + Guid.NewGuid ().ToString ("N"));
		}

		// a fresh data folder opens the register screen first: back leads to the main menu
		public static Device Start (string dir = null)
		{
			Device device = new Device (dir ?? NewDataDir ());
			if (device.TopActivity is RegisterActivity) {
				device.Execute ("key back");
			}
			return device;
		}

		public static string Text (Device device, int id)
		{
			return device.App.Resources.GetString (id);
		}
	}
}
