/*
 * The entry point shows the splash form and builds the main form while the splash is visible. It
 * then runs an online version check and enables the splash's start button. Both forms sit in
 * static fields so other forms can reach them, and the message loop runs on the splash. The order
 * matters because up writes into mainform, so mainform must exist first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using OpenNETCF.Desktop.Communication;
namespace dortefen
{
	public class main
	{
		static public Form1 mainform;
	
		static public Form3 titform;
		public main()
		{
		}
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();

			titform=new Form3();
			titform.Show();
			// No message loop runs yet, so the splash would not paint while Form1 is built unless
			// a repaint is forced here.
			titform.Refresh();
			mainform =new Form1();
			up();//在线检测新版本
			titform.label1.Text="正在装载窗体...OK";
			titform.button1.Enabled=true;
			Application.Run(titform);
		}
		/// <summary>
		/// Sends a raw HTTP GET for /up/up.txt with Connection: Close and reads until Receive
		/// returns 0, which means the server has closed. It then splits the reply on '\n', so each
		/// line keeps its trailing '\r'. It looks for a blank line, then a fixed marker line, then
		/// a version line and an upgrade line. For example, with ProductVersion "1.0", the lines
		/// "\r", marker, "1.2\r" and "/a\r" set the menu text to 最新版本:1.2点这里升级 and up to "/a". Any
		/// exception just closes the socket, so startup goes on offline.
		/// </summary>
		static private void up()//在线检测新版本
		{
			string dizhi="updates.example";//要连接的Web服务器
 
			int Port=80;//服务器的端口号。一般Http服务器的端口号都是80.
 
			System.Net.Sockets.Socket tcpSocket=null;
			try
			{
				System.Net.IPHostEntry ipHostInfo=System.Net.Dns.GetHostByName(dizhi);
    
				System.Net.IPAddress[] address=ipHostInfo.AddressList;
    
				// Only the first resolved address is tried.
				System.Net.IPAddress ipAddress=address[0];//获取Web服务器的IP地址。
    
				System.Net.IPEndPoint ipEndPoint=new System.Net.IPEndPoint(ipAddress,Port);
    
				tcpSocket=new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,System.Net.Sockets.SocketType.Stream,System.Net.Sockets.ProtocolType.Tcp);
    
				tcpSocket.Connect(ipEndPoint);//连接到服务器上。
    
				string strGet="GET /up/up.txt HTTP/1.1\r\nAccept: */*\r\nAccept: text/htm\r\nHost: "+dizhi+"\r\nConnection: Close\r\n\r\n";

				byte [] sendbyte=System.Text.Encoding.ASCII.GetBytes(strGet);//向服务器发送Get命令。
    
				//先发送要向服务器提出的内容，如果服务器没有响应，将返回SocketException的错误。 
				try  
				{  
					tcpSocket.Send(sendbyte, sendbyte.Length,System.Net.Sockets.SocketFlags.None);//发送数据到Web服务器。
				}  
				catch 
				{
					// If the send fails, the method gives up quietly and the update menu item
					// keeps its current visibility.
					tcpSocket.Close();
					return;
				}
				string strData=""; 

				byte [] rebyte=new byte[1024];

				int nbytes=0; // 接收来自服务器的信息。 

				while(true)

				{
					nbytes=tcpSocket.Receive(rebyte, rebyte.Length, System.Net.Sockets.SocketFlags.None);

					if (nbytes>0)
					{
						strData+=System.Text.Encoding.ASCII.GetString(rebyte, 0, nbytes);

					}
 
					else
					{
        
						break;
					}
				}
 
				string[] ss;

				ss=strData.Split('\n');//分割字符串。

				for (int i=0;i<ss.Length;i++)
				{
					if (ss[i]=="\r" && ss[i+1]=="JV;zVwLb9$WwJR\r" && ss[i+2]!=System.Windows.Forms.Application.ProductVersion+"\r")//检测到新版本，更新！
					{
						ss[i+2]=ss[i+2].Replace("\r","");
						main.mainform.menuItem21.Text="最新版本:"+ss[i+2]+"点这里升级";
						main.mainform.menuItem21.Visible=true;
						main.mainform.up=ss[i+3].Replace("\r","");
					}
				}
				tcpSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);

				tcpSocket.Close();
			}
			catch
			{
				if (tcpSocket!=null)
				{
					tcpSocket.Close();
				}
			}
		}

	}
}
