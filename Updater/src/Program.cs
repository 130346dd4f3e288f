/*
 * Asks a server for a version and a document name as a JSON object, then checks the installed app
 * package's full name for that version through a PowerShell script. When the version is absent, it
 * downloads a zip next to the executable, extracts it, and installs the single .appx inside with
 * PackageManager. The running processes of the app are suspended through another script before
 * installation. Progress and command output are appended to a per-day text file beside the
 * assembly. The exit code is 1 on a failed version request, an install error, an install exception
 * or an unknown status, and 0 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using Windows.Management.Deployment;
using Windows.Foundation;
using System.Threading;
using System.IO.Compression;
using Newtonsoft.Json;

class AddPackageSample
{
	static int Main(string[] args)
	{
		int nRet = 0;
		String strServerUrl = ConfigurationManager.AppSettings["UpdateServerUrl"];
		// The file address is the version address with getfile appended, so a base ending in '/'
		// gets getfile as its last path segment.
		Uri FileUrl = new  Uri(strServerUrl + "getfile");
		String version = null;
		String document_name = null;
		{
			var myDictionary = new Dictionary<string, string>();
			String strJson;
			try
			{
				using (WebClient webClient = new WebClient())
				{
					strJson = webClient.DownloadString(strServerUrl);
					WriteLog(strJson);
					// Any failure in the download, the parsing or the key lookups lands in the
					// catch below and ends the program with exit code 1.
					myDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(strJson);
					if(myDictionary.ContainsKey("version"))
						version = myDictionary["version"];
					if (myDictionary.ContainsKey("document_name"))
						document_name = myDictionary["document_name"];
				}
			}
			catch (Exception e)
			{
				WriteLog("Version request failed: " + e.Message);
				return 1;
			}

			// FileUrl is never null at this point; when the server omitted version or
			// document_name, nothing is done and the exit code stays 0.
			if (FileUrl != null && version != null && document_name != null)
			{
				WriteLog("FileUrl: " + FileUrl.AbsoluteUri + " - version: " + version);
				string strPackageList = execCmd("powershell -executionpolicy bypass -Command \"cd c:\\AppxUtilities; ./Get-AppxPackageExt.ps1 *Zalvefen*\"");
				string[] packageLines = strPackageList.Split('\n');
				bool bInstall = true;
				for (int i = 0; i < packageLines.Length; ++i)
				{
					if (packageLines[i].Contains("PackageFullName"))
					{
						if (packageLines[i].Contains("_" + version + "_"))
							bInstall = false;
						break;
					}
				}
				if (bInstall)
				{
					string package = null;
					using (WebClient webClient = new WebClient())
					{
						String strAssemblyLocation = Assembly.GetExecutingAssembly().Location;
						String strAssemblyLocationFolder = Path.GetDirectoryName(strAssemblyLocation);
						// The path is resolved before the prefix test, so a document_name that
						// climbs out with .. or is absolute is refused, and the trailing separator
						// on the base keeps a sibling folder that shares the name prefix from
						// passing.
						String strDestinationFilePath = Path.GetFullPath(strAssemblyLocationFolder + Path.DirectorySeparatorChar + document_name);
						String strBaseFolder = Path.GetFullPath(strAssemblyLocationFolder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
						if (!strDestinationFilePath.StartsWith(strBaseFolder, StringComparison.OrdinalIgnoreCase))
						{
							WriteLog("Invalid document name: " + document_name);
						}
						else
						{
							webClient.DownloadFile(FileUrl, strDestinationFilePath);
							if (File.Exists(strDestinationFilePath))
							{
								// The archive must extract into a folder named like itself without
								// .zip; e.g. pkg.zip extracted beside the executable must yield a
								// folder pkg.
								string strUnzipFolder = strDestinationFilePath.Replace(".zip", "");
								// Extraction is skipped when that folder already exists, so an
								// earlier extraction is reused.
								if (!Directory.Exists(strUnzipFolder))
									ZipFile.ExtractToDirectory(strDestinationFilePath, strAssemblyLocationFolder);
								if (Directory.Exists(strUnzipFolder))
								{
									String[] strParentDirFiles = Directory.GetFiles(strUnzipFolder, "*.appx");
									// Zero or several .appx files leave package null, so nothing
									// is installed and the exit code stays 0.
									if (strParentDirFiles.Length == 1)
										package = strParentDirFiles[0];
									// The zip is deleted only when the folder exists; the
									// extracted folder itself is removed after a successful
									// install.
									File.Delete(strDestinationFilePath);
								}
							}
						}
					}

					if (package != null)
					{
						// Suspends the app's running processes before the package is replaced; the
						// script output is only logged, never checked.
						execCmd("powershell -executionpolicy bypass -Command \"cd c:\\AppxUtilities; ./Get-ProcessAppxPackage.ps1 *Zalvefen* | ./Suspend-AppxPackage.ps1\"");
						try
						{
							Uri packageUri = new Uri(package);
							PackageManager packageManager = new PackageManager();

							Windows.Foundation.IAsyncOperationWithProgress<Windows.Management.Deployment.DeploymentResult, Windows.Management.Deployment.DeploymentProgress> addOperation =
								packageManager.AddPackageAsync(packageUri, null, DeploymentOptions.None);

							// Use an event to block from the main to ensure the operation completes
							ManualResetEvent opCompletedEvent = new ManualResetEvent(false);

							// Define an AsyncOperationWithProgressCompletedHandler to handle the Completed 
							// case (after Progress and before Canceled/Error)
							var addCompletedHandler = new AsyncOperationWithProgressCompletedHandler<DeploymentResult, DeploymentProgress>((depProgress, status) =>
							{
								opCompletedEvent.Set();  // free the blocking operation
							});

							// subscribe the completed handler to the async operation
							addOperation.Completed = addCompletedHandler;

							WriteLog("Installing package " + package);
							WriteLog("Waiting for installation to complete...");

							// This wait has no timeout; the Completed handler is called for every
							// final status, error and cancellation included.
							opCompletedEvent.WaitOne(); // wait until installation completes

							// handle the outcome of the operation by polling its Status property
							if (addOperation.Status == AsyncStatus.Error)
							{
								DeploymentResult deploymentResult = addOperation.GetResults();
								WriteLog("Installation Error: " + addOperation.ErrorCode);
								WriteLog("Detailed Error Text: " + deploymentResult.ErrorText);
								nRet = 1;
							}
							else if (addOperation.Status == AsyncStatus.Canceled)
							{
								// Cancellation leaves nRet at 0.
								WriteLog("Installation Canceled");
							}
							else if (addOperation.Status == AsyncStatus.Completed)
							{
								WriteLog("Installation succeeded!");
								try
								{
									// Removes the directory holding the .appx, with all its
									// contents; a failure is only logged.
									System.IO.Directory.Delete(Path.GetDirectoryName(package), true);
								}
								catch (Exception e)
								{
									WriteLog("Can't delete dir: " + Path.GetDirectoryName(package) + " - " + e.Message);
								}
							}
							else
							{
								nRet = 1;
								WriteLog("Installation status unknown");
							}
						}
						catch (Exception e)
						{
							WriteLog("AddPackageSample failed, error message: " + e.Message);
							WriteLog("Full Stacktrace: " + e.ToString());
							return 1;
						}
					}
				}
				//app ya esta instalada con la misma version
			}
		}

		return nRet;
	}
	/// <summary>
	/// Writes the command to a hidden cmd.exe's standard input and then closes that input, so cmd
	/// exits after the one line; the returned text is all of standard output, cmd's own prompt
	/// lines included, and standard error is not captured.
	/// </summary>
	public static string execCmd(string strCmdText)
	{
		System.Diagnostics.Process process = new System.Diagnostics.Process();
		process.StartInfo.FileName = "cmd.exe";
		process.StartInfo.RedirectStandardInput = true;
		process.StartInfo.RedirectStandardOutput = true;
		process.StartInfo.CreateNoWindow = true;
		process.StartInfo.UseShellExecute = false;
		process.Start();
		process.StandardInput.WriteLine(strCmdText);
		process.StandardInput.Flush();
		process.StandardInput.Close();
		// Reading to the end before WaitForExit keeps a full output pipe from stalling the child
		// process.
		string strOutput = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		WriteLog(strOutput);

		return strOutput;
	}

	/// <summary>
	/// Builds the folder from the CodeBase URI and unescapes percent-encoded characters such as %20
	/// for a space.
	/// </summary>
	public static String AssemblyDirectory
	{
		get
		{
			string codeBase = Assembly.GetExecutingAssembly().CodeBase;
			UriBuilder uri = new UriBuilder(codeBase);
			string path = Uri.UnescapeDataString(uri.Path);
			return System.IO.Path.GetDirectoryName(path);
		}
	}

	public static void WriteLog(string strLog)
	{
		StreamWriter log;
		FileStream fileStream = null;
		DirectoryInfo logDirInfo = null;
		FileInfo logFileInfo;
		String assemblyPath = Assembly.GetExecutingAssembly().Location;

		// The log file is the assembly's full path plus _Log-, today's date in MM-dd-yyyy form and
		// .txt, so each day gets a new file; it is opened and closed on every call.
		assemblyPath = assemblyPath + "_Log-" + DateTime.Today.ToString("MM-dd-yyyy") + ".txt";
		logFileInfo = new FileInfo(assemblyPath);
		logDirInfo = new DirectoryInfo(logFileInfo.DirectoryName);
		if (!logDirInfo.Exists) logDirInfo.Create();
		if (!logFileInfo.Exists)
		{
			fileStream = logFileInfo.Create();
		}
		else
		{

			fileStream = new FileStream(assemblyPath, FileMode.Append);
		}
		log = new StreamWriter(fileStream);

		log.WriteLine(strLog);

		log.Close();
	}
}
