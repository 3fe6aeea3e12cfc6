/*
 * Wraps an OpenNETCF RAPI connection to a Windows CE device as a component. Construction creates
 * the RAPI object, hooks its four ActiveSync events and starts connecting, and setupactive records
 * whether that setup threw. Each event is passed on to subscribers as StateChang with a code from
 * 1 to 4. The public methods all work through the same m_rapi (registry writes, file copy and
 * lookup, process start), and most of them check Connected first and report failure as false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
namespace dortefen
{
	using OpenNETCF.Desktop.Communication;
	/// <summary>
	/// 描述ActiveSync功能的组件。
	/// </summary>
	public class activeSync : System.ComponentModel.Component
	{
		private IContainer components;
		[DllImport("rapi.dll", SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall, EntryPoint = "CeGetLastError")]
		internal static extern int CeGetLastError();

		/// <summary>
		/// Created in InitializeComponent. If setup throws before the RAPI constructor finishes, it
		/// stays null, and every member except Dispose uses it without a null check.
		/// </summary>
		private RAPI m_rapi;
		public  event RewEventHandler StateChang;
		/// <summary>
		/// True only when every setup step, including the first Connect call, finished without
		/// throwing.
		/// </summary>
		public bool setupactive;

		public activeSync(IContainer container)
		{
			///
			/// Windows 窗体设计器支持所必需的
			///
			container.Add(this);
			InitializeComponent();
		}
		public activeSync()
		{
			///
			/// Windows 窗体设计器支持所必需的
			///
			InitializeComponent();
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// m_rapi is disposed whenever it was created, even when connecting threw.
			if(m_rapi!=null)
			{
				m_rapi.Dispose();
			}
			base.Dispose( disposing );
		}
				#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			try
			{
				CeGetLastError();
				m_rapi=new RAPI();
				m_rapi.ActiveSync.Active +=new ActiveHandler(ActiveSync_Active);
				m_rapi.ActiveSync.Disconnect +=new DisconnectHandler(ActiveSync_Disconnect);
				m_rapi.ActiveSync.Listen +=new ListenHandler(ActiveSync_Listen);
				m_rapi.ActiveSync.Answer +=new AnswerHandler(ActiveSync_Answer);
				m_rapi.Connect(false,-1);
				setupactive=true;
			}
			catch
			{
				setupactive=false;
			}
	
		}
		#endregion

		/// <summary>
		/// Raises StateChang only when at least one handler is attached, so event codes fired
		/// before anyone subscribes are dropped.
		/// </summary>
		protected virtual void OnStateChang(RewEventArgs e)
		{
			if (StateChang != null)
			{
				StateChang(this, e);
			}
		}
		
	
		/// <summary>
		/// Codes sent to subscribers are 1 for Active, 2 for Disconnect, 3 for Listen and 4 for
		/// Answer, so handlers must match on these numbers.
		/// </summary>
		private void ActiveSync_Active()
		{
			OnStateChang(new RewEventArgs(1));
		}

		private void ActiveSync_Disconnect()
		{
			OnStateChang(new RewEventArgs(2));
		}


		
		private void ActiveSync_Listen()
		{
			OnStateChang(new RewEventArgs(3));
		}

		private void ActiveSync_Answer()
		{
			OnStateChang(new RewEventArgs(4));
		}

		public bool Setregistry(string keyName,string valueName,string strvalue)
		{
			if(m_rapi.Connected==false)
			{
				return false;
			}
			CERegistryKey rk;
			// Opens the key under HKEY_CURRENT_USER on the device; a missing key gives false.
			// Exceptions from writing reach the caller. Setregistry1 is the LocalMachine variant
			// and returns false on any exception.
			rk=CERegistry.CurrentUser.OpenSubKey(keyName);
			if(rk==null)
			{
				return false;
			}
			try
			{
				rk.SetValue(valueName,strvalue);
			}
			finally
			{
				rk.Close();
			}
			return (true);
			
		}

		public bool Setregistry1(string keyName,string valueName,string strvalue)
		{
			try
			{
				if(m_rapi.Connected==false)
				{
					return false;
				}
				CERegistryKey rk;
				rk=CERegistry.LocalMachine.OpenSubKey(keyName);
				try
				{
					rk.SetValue(valueName,strvalue);
				}
				finally
				{
					rk.Close();
				}
				return (true);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Calls Connect with true and 3 only when not already connected, so repeated calls do not
		/// reconnect.
		/// </summary>
		public void Link()
		{
			if(m_rapi.Connected==false)
			{
				m_rapi.Connect(true,3);
			}	
		}

		public void CloseLink()
		{
			m_rapi.Disconnect();
		}

		public bool ConnectState
		{
			get
			{
				return (m_rapi.Connected);
			}
		}


		public bool Run(string file,string cmdline)
		{
			try
			{
				m_rapi.CreateProcess(file,cmdline);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// The overwrite flag is true, so an existing file at dest is replaced; any exception,
		/// including a failed copy, gives false.
		/// </summary>
		public bool copyTo(string soure,string dest)
		{
			try
			{
			if(m_rapi.Connected==false)
			{
				return false;
			}
			else
			{
				m_rapi.CopyFileToDevice(soure,dest,true);
				return true;
			}
			}
			catch
			{
				return false;
			}
		}
	
		/// <summary>
		/// A null result and an empty list both count as not found; one or more entries counts as
		/// found.
		/// </summary>
		public bool FindFile(string file)
		{
			FileList files = m_rapi.EnumFiles(file);
			if(files==null)
				return false;
			if( files.Count<1)
				return false;
			else
				return true;
		}
	}
}
