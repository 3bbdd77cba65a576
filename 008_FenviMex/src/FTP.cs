/*
 * Wraps FtpWebRequest into one-shot FTP operations: each operation calls doConnect to build a
 * fresh request for hostName plus the given path, sets the request method, reads or writes through
 * the shared ftpRequest, ftpResponse and ftpStream fields, and then calls doDisconnect to release
 * them. Because those three fields are shared, calls on one instance must not overlap; a second
 * operation would overwrite the first one's request and streams. Failures inside the operations
 * are caught, logged and copied into lastError, so callers get a false, null, empty or one-item
 * result rather than an exception. Connection settings come from the constructor, setParameters or
 * the public fields, and must be set before the first operation.
 */
using System;

using System.Net;
using System.IO;
using System.Windows.Forms;

namespace FenviMex
{
	public class FTP : IDisposable
	{
		/// <summary>
		/// Request for the operation in progress; doConnect replaces it and doDisconnect clears it,
		/// so it is only meaningful between those two calls.
		/// </summary>
		public FtpWebRequest ftpRequest = null;
		/// <summary>
		/// Set only by operations that call GetResponse; doDisconnect closes and clears it.
		/// </summary>
		public FtpWebResponse ftpResponse = null;
		/// <summary>
		/// Holds either a response stream (downloads, listings) or a request stream (uploads);
		/// doDisconnect closes it whichever it is.
		/// </summary>
		Stream ftpStream = null;
		/// <summary>
		/// Chunk size for every copy loop: each Read asks for at most 2048 bytes, so a 5000-byte
		/// file takes at least three reads.
		/// </summary>
		int bufferSize = 2048;
		public string ServerName;
		/// <summary>
		/// Kept as text; hostName compares it literally with "21", so values such as "021" still
		/// get the explicit port appended.
		/// </summary>
		public string Port;
		public string UserName;
		public string Pass;
		/// <summary>
		/// When true, doConnect ignores UserName and Pass and sends fixed anonymous credentials
		/// instead.
		/// </summary>
		public bool AnnonymousLogin = true;
		public bool PassiveMode = true;
		public bool BinaryMode = true;
		public bool KeepAlive = true;
		/// <summary>
		/// Message of the most recently logged exception; no operation clears it on success except
		/// DirectoryExists, which resets it before listing.
		/// </summary>
		public string lastError = "";
		/// <summary>
		/// Set by Dispose(bool) so a finalizer run after an explicit Dispose does no further
		/// cleanup.
		/// </summary>
		private bool disposed = false;

		/// <summary>
		/// Leaves ServerName and Port unset; setParameters or the public fields must fill them
		/// before any operation builds a URI.
		/// </summary>
		public  FTP()
		{

		}
		public FTP(string serverName, string port, string userName, string pass,
			bool annonymousLogin, bool passiveMode, bool binaryMode, bool keepAlive)
		{
			setParameters(serverName, port, userName, pass, annonymousLogin, passiveMode, 
				binaryMode, keepAlive);
		}

		/// <summary>
		/// Runs only when Dispose was never called, since Dispose suppresses finalization; it goes
		/// through the public Dispose, which passes disposing as true.
		/// </summary>
		~FTP()
		{
			if (!this.disposed)
			{
				Dispose();
			}
		}

		public void Dispose()
		{
			// Call the private Dispose(bool) helper and indicate
			// that we are explicitly disposing
			this.Dispose(true);

			// Tell the garbage collector that the object doesn't require any
			// cleanup when collected since Dispose was called explicitly.
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Have we been disposed yet?
			if (!this.disposed)
			{
				if (disposing)
				{
					// Dispose managed resources.	
					doDisconnect();
				}
			}
			// The flag is set whether or not disposing was true.
			this.disposed = true;
		}


		public string hostName
		{
			get{
				if(Port == "21")
					return PROCKI.addSlash(this.ServerName);
				else
					return PROCKI.addSlash(this.ServerName + ":" + Port);
			}
		}


		/// <summary>
		/// Only creates and configures the request; no network traffic happens until the caller
		/// sets Method and calls GetResponse or GetRequestStream. The path goes through
		/// PROCKI.removeBeginBackslashesAndSlashes before being appended to hostName. Returns false
		/// and logs when Create throws, for example when the combined string is not a valid URI.
		/// </summary>
		public bool doConnect(string path)
		{
			try
			{
				ftpRequest = (FtpWebRequest)FtpWebRequest.Create(this.hostName +  PROCKI.removeBeginBackslashesAndSlashes(path));
				if(AnnonymousLogin == false)
					ftpRequest.Credentials = new NetworkCredential(this.UserName, this.Pass);
				else
					ftpRequest.Credentials = new NetworkCredential("anonymous","anonymous@dot.com");
				ftpRequest.UseBinary = BinaryMode;
				ftpRequest.UsePassive = PassiveMode;
				ftpRequest.KeepAlive = KeepAlive;
				return true;
			}

			catch(Exception ex)
			{
				LogException(ex);
			}
			return false;
		}

			
		/// <summary>
		/// Pairs every logged exception with lastError, which is the only error detail a caller of
		/// the bool or null results can read.
		/// </summary>
		private void LogException(Exception ex)
		{
			Log.AddException(ex);
			lastError = ex.Message;
		}

		/// <summary>
		/// Releases stream, then response, then request; a failing Close is swallowed and the field
		/// still cleared, so the next doConnect starts from empty fields. With nothing open it just
		/// returns true.
		/// </summary>
		public bool doDisconnect()
		{
			try
			{
					

				if(ftpStream != null)
				{
					try
					{
						ftpStream.Close();
						ftpStream.Dispose();
						ftpStream = null;
					}
					catch
					{
						ftpStream = null;
					}
				}
				if(ftpResponse != null)
				{
					try
					{
						ftpResponse.Close();
						ftpResponse = null;
					}
					catch
					{
						ftpResponse = null;
					}
				}
				if(ftpRequest != null)
				{
					// The request has nothing to close here; only the reference is dropped.
					ftpRequest = null;
				}
				return true;
				
			}
			catch(Exception ex)
			{
				LogException(ex);
			}
			return false;
		}

		
		/// <summary>
		/// Copies the remote file to localFile in bufferSize chunks; FileMode.Create truncates an
		/// existing local file. Returns false when setup, a read or a write fails, and a copy that
		/// fails midway can leave a partial local file behind.
		/// </summary>
		public bool downloadFileToDisc(string remoteFile,string localFile)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
					// Server-side refusals, such as a missing remote file, surface here as a
					// WebException and land in the outer catch.
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
						
				
					FileStream localStream = new FileStream(localFile, FileMode.Create);

					byte[] byteBuffer = new byte[bufferSize];
					// Read returns 0 at end of stream, which ends the loop; an empty remote file
					// writes nothing and still returns true.
					int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);

					try
					{
						while (bytesRead > 0)
						{
							localStream.Write(byteBuffer, 0, bytesRead);
							bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
						rptValue = false;
					}
					localStream.Close();
					
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return rptValue;
			}
			return false;
		}

		/// <summary>
		/// Same transfer as downloadFileToDisc but buffered fully in memory; returns null on any
		/// failure.
		/// </summary>
		public Stream downloadFileToStream(string remoteFile)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
						
					// On success the returned MemoryStream is positioned at its end; the caller
					// must rewind it before reading.
					Stream returnStream = new MemoryStream();

					byte[] byteBuffer = new byte[bufferSize];
					int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);

					try
					{
						while (bytesRead > 0)
						{
							returnStream.Write(byteBuffer, 0, bytesRead);
							bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
						rptValue = false;
					}
					// The MemoryStream does not depend on the FTP stream, so it stays usable after
					// the disconnect.
					doDisconnect();
					if(rptValue)
						return returnStream;
					else
						return null;
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return null;
			}
			return null;
		}

		/// <summary>
		/// Grows the result with Array.Resize after each read. An empty remote file returns null
		/// even on success, because returnBytes is only created once a read returns data.
		/// </summary>
		public Byte[] downloadFileToArray(string remoteFile)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();

					byte[] byteBuffer = new byte[bufferSize];
					byte[] returnBytes = null;
					int bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);

					int arOffset = 0;
					try
					{
						while (bytesRead > 0)
						{
							// First chunk: arOffset stays 0, so the copy fills the new array from
							// the start.
							if(returnBytes == null)
							{
								returnBytes = new byte[bytesRead];
							}
							else
							{
								// arOffset marks where the new chunk begins. Example: reads of
								// 2048 then 500 bytes grow the array from 2048 to 2548, and
								// positions 2048 to 2547 take the second chunk.
								arOffset = returnBytes.Length;
								Array.Resize(ref returnBytes, returnBytes.Length + bytesRead);
							}
							for (int c = arOffset; c < arOffset + bytesRead; c++)
							{
								returnBytes[c] = byteBuffer[c - arOffset];
							}
							bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize);
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
						rptValue = false;
					}
					doDisconnect();
					if(rptValue)
						return returnBytes;
					else
						return null;
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return null;
			}
			return null;
		}

		/// <summary>
		/// Tests existence by starting a download and reading up to 2 bytes; reaching the read
		/// means true, and an empty existing file also counts. Any exception, including a plain
		/// missing file, is logged and sets lastError before returning false.
		/// </summary>
		public bool FileExists(string remoteFile)
		{
			bool rptValue = false;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();


					Stream returnStream = new MemoryStream();
					byte[] byteBuffer = new byte[2];
					int bytesRead = ftpStream.Read(byteBuffer, 0, 2);
					rptValue = true;
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}

				doDisconnect();

			}
			return rptValue;
		}

		/// <summary>
		/// The local file is opened with FileMode.Open after the request stream is obtained, so a
		/// missing local file throws into the outer catch and returns false.
		/// </summary>
		public bool uploadFileFromDisc(string remoteFile,string localFile)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;

					ftpStream = ftpRequest.GetRequestStream();
					FileStream localStream = new FileStream(localFile, FileMode.Open);

					byte[] byteBuffer = new byte[bufferSize];
					int bytesSent = localStream.Read(byteBuffer, 0, bufferSize);

					try
					{
						while(bytesSent != 0)
						{
							ftpStream.Write(byteBuffer, 0, bytesSent);
							bytesSent = localStream.Read(byteBuffer, 0, bufferSize);
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
						rptValue = false;
					}
					localStream.Close();
					ftpStream.Close();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}

				doDisconnect();
				return rptValue;
			}
			return false;
		}
		/// <summary>
		/// Rewinds the stream to 0 before copying, so the whole content is sent whatever its
		/// position; this needs a seekable stream and suits the end-positioned MemoryStream from
		/// downloadFileToStream. The caller keeps ownership: stream is not closed here.
		/// </summary>
		public bool uploadFileFromStream(string remoteFile,Stream stream)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;

					ftpStream = ftpRequest.GetRequestStream();
					stream.Position = 0;

					byte[] byteBuffer = new byte[bufferSize];
					int bytesSent = stream.Read(byteBuffer, 0, bufferSize);

					try
					{
						while(bytesSent != 0)
						{
							ftpStream.Write(byteBuffer, 0, bytesSent);
							bytesSent =stream.Read(byteBuffer, 0, bufferSize);
						}
						// Closing the request stream is what finishes the transfer, so it sits
						// inside the try that reports write errors.
						ftpStream.Close();
					}
					catch(Exception ex)
					{
						LogException(ex);
						rptValue = false;
					}
				}

				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}

				doDisconnect();
				return rptValue;
			}
			return false;
		}
		/// <summary>
		/// Sends the whole array in one Write; a null array throws inside the try and yields false.
		/// </summary>
		public bool uploadFileFromArray(string remoteFile,byte[] data)
		{
			bool rptValue = true;
			if(doConnect(remoteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;

					ftpStream = ftpRequest.GetRequestStream();
					ftpStream.Write(data, 0, data.Length);
					ftpStream.Close();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}

				// Closing the request stream above completes the upload, so a rejection at that
				// stage is reported here.
				doDisconnect();
				return rptValue;
			}
			return false;
		}

		/// <summary>
		/// Returns true once the server accepts the delete; the response is left for doDisconnect
		/// to close.
		/// </summary>
		public bool deleteFile(string deleteFile)
		{
			bool rptValue = true;
			if(doConnect(deleteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return rptValue;
			}
			return false;
		}

		/// <summary>
		/// Same pattern as deleteFile, using RemoveDirectory.
		/// </summary>
		public bool deleteDirectory(string deleteFile)
		{
			bool rptValue = true;
			if(doConnect(deleteFile))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.RemoveDirectory;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return rptValue;
			}
			return false;
		}

		/// <summary>
		/// newFileName goes into RenameTo unchanged, without hostName or the path cleanup doConnect
		/// applies to the source path.
		/// </summary>
		public bool rename(string currentFileNameAndPath,string newFileName)
		{
			bool rptValue = true;
			if(doConnect(currentFileNameAndPath))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.Rename;
					ftpRequest.RenameTo = newFileName;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				doDisconnect();
				return rptValue;
			}
			return false;
		}

		/// <summary>
		/// The inner empty catch swallows any MakeDirectory error, so the result is true whenever
		/// doConnect succeeded, whether the directory was made, already existed or was refused.
		/// </summary>
		public bool createDirectory(string newDirectory)
		{
			bool rptValue = true;
			if(doConnect(newDirectory))
			{
				try
				{
					try
					{
						ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
						ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					}
					catch
					{
					}

					doDisconnect();
				}
				catch(Exception ex)
				{
					LogException(ex);
					rptValue = false;
				}
				return rptValue;
			}
			return false;
		}
		public bool DirectoryExists(string directory)
		{
			// lastError is checked because a failed listing returns a one-item array, not null;
			// it is cleared first, so only an error of this listing makes this false.
			lastError = "";
			if(directoryListSimple(directory) == null || lastError != "")return false;
			else return true;
		}
		/// <summary>
		/// Creates each prefix of the path in turn: "a/b/c" splits into a, b and c and tries "/a",
		/// "/a/b", then "/a/b/c". Each MakeDirectory failure is ignored so levels that already
		/// exist do not stop the loop.
		/// </summary>
		public bool createAllSubDirs(string newDirectory) // create all sub dirs
		{
			bool rptValue = true;
			try
			{
				// An already listable path needs no requests at all.
				if(DirectoryExists(newDirectory))return true;
				string[] cpart = newDirectory.Split(new string[] {"/"},StringSplitOptions.RemoveEmptyEntries);
				if(cpart != null && cpart.Length > 0)
				{
					for(int i=0;i<cpart.Length;i++)
					{
						string newdir = "";
						for(int j=0;j<=i;j++)
						{
							newdir = newdir + "/" + cpart[j];
						}
						doConnect(newdir);
						{
							try
							{
								ftpRequest.Method = WebRequestMethods.Ftp.MakeDirectory;
								ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
							}
							catch
							{
							}
							doDisconnect();
						}
					}
				}
			}
			catch(Exception ex)
			{
				LogException(ex);
				rptValue = false;
			}
			// The result is whether the full path can be listed afterwards, not whether every
			// create request worked.
			if(rptValue)return DirectoryExists(newDirectory);
			else return false;
		}


		/// <summary>
		/// Returns ftpResponse.LastModified formatted by DateTime.ToString with the current
		/// culture; "" when the request fails, and null when reading LastModified throws.
		/// </summary>
		public string getFileCreatedDateTime(string fileName)
		{
			if(doConnect(fileName))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
					StreamReader ftpReader = new StreamReader(ftpStream);
					string  fileInfo = null;
					try
					{
						fileInfo = ftpResponse.LastModified.ToString();
					}
					catch(Exception ex)
					{
						LogException(ex);
					}
					ftpReader.Close();
					ftpStream.Close();
					ftpResponse.Close();
					ftpRequest = null;
					doDisconnect();
					return fileInfo;
				}
				catch(Exception ex)
				{
					LogException(ex);
				}
				doDisconnect();
			}
			return "";
		}

		/// <summary>
		/// Returns the size in bytes as text, e.g. "5000", or "" when the request fails.
		/// </summary>
		public string getFileSize(string fileName)
		{
			if(doConnect(fileName))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.GetFileSize;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
					StreamReader ftpReader = new StreamReader(ftpStream);
					string  fileInfo = null;
					try
					{
						// The size is carried in the response length; the reply body is empty.
						fileInfo = ftpResponse.ContentLength.ToString();
					}
					catch(Exception ex)
					{
						LogException(ex);
					}

					ftpReader.Close();
					doDisconnect();
					return fileInfo;
				}
				catch(Exception ex)
				{
					LogException(ex);
				}
				doDisconnect();
			}
			return "";
		}


		/// <summary>
		/// Joins the reply lines with "|" and splits again, so a non-empty listing ends with an
		/// empty entry: lines "a.txt" and "b.txt" give {"a.txt", "b.txt", ""}. An empty listing
		/// leaves directoryRaw null, the Split throws, and the result is {""}, the same shape as a
		/// failed request.
		/// </summary>
		public string[] directoryListSimple(string directory)
		{
			if(doConnect(directory))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.ListDirectory;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
					StreamReader ftpReader = new StreamReader(ftpStream);
					string  directoryRaw = null;
					try
					{
						// Peek returns -1 at the end of the reply.
						while (ftpReader.Peek() != -1)
						{
							directoryRaw += ftpReader.ReadLine() + "|";
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
					}
					ftpReader.Close();
					doDisconnect();
					try
					{
						string[] directoryList = directoryRaw.Split("|".ToCharArray() );
						return directoryList;
					}
					catch(Exception)
					{
					}
				}
				catch(Exception ex)
				{
					LogException(ex);
				}
				doDisconnect();

			}

			string[] nullRval = {""};
			return nullRval;
		}

		/// <summary>
		/// Same flow and result shape as directoryListSimple, but with ListDirectoryDetails, so
		/// each entry is a detail line in the server's own layout.
		/// </summary>
		public string[] directoryListDetailed(string directory)
		{
			if(doConnect(directory))
			{
				try
				{
					ftpRequest.Method = WebRequestMethods.Ftp.ListDirectoryDetails;
					ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
					ftpStream = ftpResponse.GetResponseStream();
					StreamReader ftpReader = new StreamReader(ftpStream);
					string  directoryRaw = null;
					try
					{
						while (ftpReader.Peek() != -1)
						{
							directoryRaw += ftpReader.ReadLine() + "|";
						}
					}
					catch(Exception ex)
					{
						LogException(ex);
					}
					ftpReader.Close();
					doDisconnect();
					try
					{
						string[] directoryList = directoryRaw.Split("|".ToCharArray() );
						return directoryList;
					}
					catch(Exception ex)
					{
						LogException(ex);
					}
				}
				catch(Exception ex)
				{
					LogException(ex);
				}
				doDisconnect();


			}
			string[] nullRval = {""};
			return nullRval;
		}

		internal void setParameters(string serverName, string port, string userName, string pass,
			bool annonymousLogin, bool passiveMode, bool binaryMode, bool keepAlive)
		{
			this.ServerName = serverName;
			if(!serverName.ToLower().StartsWith("ftp://"))
				this.ServerName = "ftp://" + serverName;
			this.Port = port;
			this.UserName = userName;
			this.Pass = pass;
			this.AnnonymousLogin = annonymousLogin;
			this.PassiveMode = passiveMode;
			this.BinaryMode = binaryMode;
			this.KeepAlive = keepAlive;
		}
	}
}
