// Stand-in for OpenNETCF.Desktop.Communication: the phone and its ActiveSync link.
// The phone is the folder named by the environment variable DORTEFEN_PHONE; with no such
// folder there is no phone and Connected stays false. A device path is a file under that
// folder, registry values are kept in registry.txt there, and CreateProcess records the
// program and its arguments in processes.txt there.
using System;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
	public delegate void ActiveHandler();
	public delegate void DisconnectHandler();
	public delegate void ListenHandler();
	public delegate void AnswerHandler();

	public class ActiveSync
	{
		public event ActiveHandler Active;
		public event DisconnectHandler Disconnect;
		public event ListenHandler Listen;
		public event AnswerHandler Answer;

		internal void RaiseActive() { if (Active != null) Active(); }
		internal void RaiseDisconnect() { if (Disconnect != null) Disconnect(); }
	}

	public class FileList : System.Collections.Generic.List<string>
	{
	}

	public class RAPI : IDisposable
	{
		readonly ActiveSync activeSync = new ActiveSync();
		bool connected;

		public ActiveSync ActiveSync { get { return activeSync; } }
		public bool Connected { get { return connected; } }

		internal static string Phone
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable("DORTEFEN_PHONE");
				return !string.IsNullOrEmpty(folder) && Directory.Exists(folder) ? folder : null;
			}
		}

		internal static string DevicePath(string path)
		{
			if (Phone == null)
				throw new IOException("no device connected");
			return Path.Combine(Phone, path.Replace('\\', '/').TrimStart('/'));
		}

		/// <summary>
		/// Both arguments are ignored in this stub; the library's Connect uses them to wait for a
		/// device and to bound that wait.
		/// </summary>
		public void Connect(bool waitForConnect, int timeout)
		{
			if (Phone == null)
				return;
			connected = true;
			activeSync.RaiseActive();
		}

		public void Disconnect()
		{
			if (!connected)
				return;
			connected = false;
			activeSync.RaiseDisconnect();
		}

		public void CopyFileToDevice(string localFileName, string remoteFileName, bool overwrite)
		{
			string dest = DevicePath(remoteFileName);
			Directory.CreateDirectory(Path.GetDirectoryName(dest));
			File.Copy(localFileName, dest, overwrite);
		}

		public void CreateProcess(string applicationName, string commandLine)
		{
			File.AppendAllText(DevicePath("processes.txt"), applicationName + " " + commandLine + Environment.NewLine);
		}

		public FileList EnumFiles(string fileName)
		{
			FileList list = new FileList();
			string pattern = DevicePath(fileName);
			string dir = Path.GetDirectoryName(pattern);
			if (Directory.Exists(dir))
				list.AddRange(Directory.GetFiles(dir, Path.GetFileName(pattern)));
			return list;
		}

		public void Dispose()
		{
			Disconnect();
		}
	}

	public class CERegistry
	{
		public static readonly CERegistryKey CurrentUser = new CERegistryKey("HKEY_CURRENT_USER");
		public static readonly CERegistryKey LocalMachine = new CERegistryKey("HKEY_LOCAL_MACHINE");
	}

	public class CERegistryKey
	{
		readonly string name;

		internal CERegistryKey(string name)
		{
			this.name = name;
		}

		public CERegistryKey OpenSubKey(string name)
		{
			return new CERegistryKey(this.name + "\\" + name);
		}

		public void SetValue(string name, string value)
		{
			File.AppendAllText(RAPI.DevicePath("registry.txt"), this.name + "\\" + name + "=" + value + Environment.NewLine);
		}

		/// <summary>
		/// Empty in this stub, whereas the library's Close releases the key's handle on the device.
		/// </summary>
		public void Close()
		{
		}
	}
}
