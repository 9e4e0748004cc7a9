using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace KeyFu
{
	static class Program
	{
		internal static int lowLevelHooksTimeout = 1500;
		internal static object appSyncObject = null;
		internal static IntPtr appUser32HMod = IntPtr.Zero;
		internal static IntPtr appDwExtraInfo = IntPtr.Zero;

		/// <summary>
		/// Calls each subscriber in order and stops at the first non-null result. Returns null when
		/// eventInstance is null, is not a delegate, or every subscriber returns null.
		/// </summary>
		internal static object raiseObjectEvent(object eventInstance, object[] parameters)
		{
			object result = null;

			if (eventInstance != null)
			{
				if ((eventInstance.GetType().BaseType.Equals(typeof(MulticastDelegate))) || (eventInstance.GetType().Equals(typeof(MulticastDelegate))))
				{
					Delegate[] subscribers = ((MulticastDelegate)eventInstance).GetInvocationList();

					if (subscribers != null)
					{
						for (int i = 0; i < subscribers.Length; i++)
						{
							result = subscribers[i].DynamicInvoke(parameters);
							if (result != null) { break; }
						}
					}
					subscribers = null;
				}
			}
			return result;
		}
		/// <summary>
		/// A null result makes the unboxing cast throw.
		/// </summary>
		internal static bool raiseBoolEvent(object eventInstance, object[] parameters)
		{
			return (bool)raiseObjectEvent(eventInstance, parameters);

		}
		internal static int raiseIntEvent(object eventInstance, object[] parameters)
		{
			return (int)raiseObjectEvent(eventInstance, parameters);
		}

		internal static void unloadUser32()
		{
			lock (appSyncObject)
			{
				if (appUser32HMod != IntPtr.Zero)
				{
					WinAPI.FreeLibrary(appUser32HMod);
				}
				appUser32HMod = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Any earlier handle is freed first, so repeated calls hold at most one. The error goes
		/// out in hex, e.g. 126 becomes "0x7e".
		/// </summary>
		internal static void loadUser32()
		{
			lock (appSyncObject)
			{
				unloadUser32();

				appUser32HMod = WinAPI.LoadLibrary("User32");
				if (appUser32HMod == IntPtr.Zero)
				{
					int w32LastError = WinAPI.GetLastError();
					String udErrPrefix = "Failed to load library User32.DLL.  Error:  0x";
					throw new Exception(udErrPrefix + w32LastError.ToString("x2"));
				}
			}
		}
		/// <summary>
		/// Random pointer-sized value (8 bytes in a 64-bit process, 4 in a 32-bit one), set as the
		/// thread's message extra info to tag the program's own input.
		/// </summary>
		private static void generateExtraInfo()
		{
			Random ra = new Random();
			byte[] buffer = new byte[IntPtr.Size];
			ra.NextBytes(buffer);
			ra = null;
			if (IntPtr.Size > 4)
			{
				appDwExtraInfo = new IntPtr(BitConverter.ToInt64(buffer, 0));
			}
			else
			{
				appDwExtraInfo = new IntPtr(BitConverter.ToInt32(buffer, 0));
			}
			WinAPI.SetMessageExtraInfo(appDwExtraInfo);
			GC.Collect();
		}
		internal static void appDeInit()
		{
			lock (Program.appSyncObject)
			{
				unloadUser32();
			}
			GC.Collect();
		}
		/// <summary>
		/// The lock is reentrant, so the nested locks taken by appDeInit and loadUser32 on the same
		/// thread do not block.
		/// </summary>
		internal static void appInit()
		{
			lock (Program.appSyncObject)
			{
				appDeInit();
				loadUser32();
				generateExtraInfo();
			}
		}

		/// <summary>
		/// A missing value reads as 0 and is raised to 1500. The cast expects a DWORD value.
		/// </summary>
		private static void checkRegistry()
		{
			using (RegistryKey desktopKey = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true))
			{
				int readRegValue = (int)desktopKey.GetValue("LowLevelHooksTimeout", 0);
				if (readRegValue < lowLevelHooksTimeout)
				{
					desktopKey.SetValue("LowLevelHooksTimeout", lowLevelHooksTimeout, RegistryValueKind.DWord);
					MessageBox.Show("KeyFu had to update the registry to allow a reasonable wait-time on low level keyboard and mouse hooks.  You will need to log out and back in, or just restart your computer for this change to take effect.", "Registry updated by KeyFu");
				}
			}

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Must exist before appInit, because locking on null throws.
			appSyncObject = new object();
			appInit();
			checkRegistry();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new KeyFu());
			appDeInit();
			appSyncObject = null;
			GC.Collect();

		}
	}
}
