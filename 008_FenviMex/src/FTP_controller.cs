/*
 * Keeps FTP settings in static fields, saves and loads them through Config under the "FTP"
 * section, and manages one shared FTP instance. INIT loads the saved settings and pushes them into
 * that instance, creating it if needed; setParameters saves new settings and applies them to an
 * existing instance; CloseFTP disconnects, disposes and clears it so a later INIT builds a new
 * one.
 */
using System;

using System.Windows.Forms;

namespace FenviMex
{
	public class FTP_controller
	{
		/// <summary>
		/// Null before INIT and after CloseFTP; callers must check before use.
		/// </summary>
		public static FTP ftp = null;
		public static bool AnnonymousLogin = true;
		public static bool PassiveMode = true;
		public static bool BinaryMode = true;
		public static bool KeepAlive = true;
		public static string ServerName;
		public static string Port;
		public static string UserName;
		public static string Pass;
		private const string section = "FTP";


		public static void INIT()
		{
			try
			{
				loadCFG();

				if(ftp == null)
					ftp = new FTP();
				ftp.setParameters(ServerName,Port,UserName, Pass, 
					AnnonymousLogin,PassiveMode,BinaryMode,KeepAlive);

			}
			catch(Exception ex){ Log.AddException(ex);}
		}

		public static void CloseFTP() 
		{
			try
			{
				if(ftp != null)
				{
					ftp.doDisconnect();
					ftp.Dispose();
					ftp = null;
				}
			}
			catch(Exception ex){ Log.AddException(ex);}
		}

		public static void setParameters(string serverName, string port, string userName, string pass, 
			bool annonymousLogin, bool passiveMode,bool binaryMode,bool keepAlive)
		{
			FTP_controller.ServerName = serverName;
			FTP_controller.Port = port;
			FTP_controller.UserName = userName;
			FTP_controller.Pass = pass;
			FTP_controller.AnnonymousLogin = annonymousLogin;
			FTP_controller.PassiveMode = passiveMode;
			FTP_controller.BinaryMode = binaryMode;
			FTP_controller.KeepAlive = keepAlive;
			// Settings are saved even when no instance exists yet, so the next INIT picks them up.
			saveCFG();
			if(ftp != null) ftp.setParameters(serverName, port, userName, pass, 
				annonymousLogin, passiveMode, binaryMode, keepAlive);
		}
		
		

		public static void saveCFG()
		{
			saveCFG(section);
		}

		public static void saveCFG(string section)
		{

			string mS = Config.machine(section);
			Config.WriteValue(mS,"ServerName", FTP_controller.ServerName);
			Config.WriteValue(mS,"Port", FTP_controller.Port);
			Config.WriteValue(mS,"UserName", FTP_controller.UserName);
			// The password is stored through PROCKI.encode and read back through PROCKI.decode, so
			// the two must stay paired.
			Config.WriteValue(mS,"Pass", PROCKI.encode(FTP_controller.Pass));
			Config.WriteValue(mS,"AnnonymousLogin", FTP_controller.AnnonymousLogin);
			Config.WriteValue(mS,"PassiveMode", FTP_controller.PassiveMode);
			Config.WriteValue(mS,"BinaryMode", FTP_controller.BinaryMode);
			Config.WriteValue(mS,"KeepAlive", FTP_controller.KeepAlive);
			
			Config.WriteConfig();
		}

		public static void loadCFG()
		{
			loadCFG(section);
		}

		public static void loadCFG(string section)
		{
			string mS = Config.machine(section);
			ServerName = Config.ReadValue(mS,"ServerName");
			// Same prefix rule as FTP.setParameters, so loaded and passed-in server names end up
			// alike.
			if(!ServerName.ToLower().StartsWith("ftp://"))
				ServerName = "ftp://" + ServerName;
			Port = Config.ReadValue(mS,"Port");
			UserName = Config.ReadValue(mS,"UserName");
			Pass = PROCKI.decode(Config.ReadValue(mS,"Pass"));
			// The current static values serve as defaults for missing keys, so the initial true
			// values hold until a key is saved.
			AnnonymousLogin = Config.ReadBoolValue(mS,"AnnonymousLogin",FTP_controller.AnnonymousLogin);
			PassiveMode = Config.ReadBoolValue(mS,"PassiveMode",FTP_controller.PassiveMode);
			BinaryMode = Config.ReadBoolValue(mS,"BinaryMode",FTP_controller.BinaryMode);
			KeepAlive = Config.ReadBoolValue(mS,"KeepAlive",FTP_controller.KeepAlive);
		}

	}
}
