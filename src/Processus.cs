/*
 * Starts external programs and URLs and fetches web resources, hiding the differences between the
 * Windows shell and Mono on Unix from callers. Background calls run hidden and without the shell.
 * The exception is the privileged call on Vista or later, which goes through the shell with the
 * runas verb. The output variant blocks until the program exits. The HTTP helpers swallow every
 * exception and report failure as HttpStatusCode.NotFound, while the asynchronous download only
 * reports whether it started.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.Net;
using System.IO;

namespace ZalroVan
{
    static class Processus
    {
        public static Process MakeBackgroundCall(string cmd, string arg = null, bool withPrivilege = false)
        {
            // A major version of 6 or higher means Vista or later, where runas brings up an
            // elevation prompt; the verb is honored only with UseShellExecute, so no output can be
            // redirected on this path.
            if (withPrivilege && System.Environment.OSVersion.Version.Major >= 6)
            {

                ProcessStartInfo procInfo = new ProcessStartInfo(cmd);
                procInfo.Verb = "runas";
                if (arg != null) procInfo.Arguments = arg;
                procInfo.UseShellExecute = true;

                return Process.Start(procInfo);
            }
            else
            {
                Process proc = new Process();
                // Runs the program from its own folder so that relative paths it uses resolve
                // there.
                proc.StartInfo.WorkingDirectory = System.IO.Path.GetDirectoryName(cmd);

                proc.StartInfo.FileName = cmd;
                if (arg != null) proc.StartInfo.Arguments = arg;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.UseShellExecute = false;

                // The caller owns the returned Process and can read its standard output from it.
                proc.StartInfo.RedirectStandardOutput = true;
                
                proc.Start();
                return proc;
            }
        }

        public static String MakeBackgroundCallWithOutput(string cmd, string arg = null, bool withPrivilege = false)
        {
            using (Process proc = new Process())
            {
                if (withPrivilege && System.Environment.OSVersion.Version.Major >= 6)
                {
                    proc.StartInfo.Verb = "runas";
                    proc.StartInfo.ErrorDialog = true;
                    proc.StartInfo.RedirectStandardOutput = true;
                }               
                
                proc.StartInfo.FileName = cmd;
                if (arg != null) proc.StartInfo.Arguments = arg;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.UseShellExecute = false;

                proc.StartInfo.RedirectStandardOutput = true;

                proc.Start();
                // Reading to the end before WaitForExit matters, because waiting first can
                // deadlock once the child fills the output pipe buffer.
                string cmdOutput = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();

                return cmdOutput;

            }

        }


        public static Process MakeCall(string cmd, string arg = null)
        {
            Process proc = new Process();
            
            proc.StartInfo.FileName = cmd;
            if (arg != null) proc.StartInfo.Arguments = arg;
            // Sous Mono (Unix), le shell n'ouvre pas un document : xdg-open l'ouvre, comme le shell Windows.
            if (Environment.OSVersion.Platform == PlatformID.Unix && File.Exists(cmd) && !cmd.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)) proc.StartInfo = new ProcessStartInfo("xdg-open", "\"" + cmd + "\"");

            // When StartInfo was replaced above for a non-.exe file on Unix, only the quoted path
            // reaches xdg-open and arg is not passed.
            proc.Start();
            return proc;
        }

        public static Process MakeCallUrl(string url, string arg=null)
        {

            // Sous Mono (Unix), le shell n'ouvre pas une url : xdg-open l'ouvre, comme le shell Windows.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return Process.Start("xdg-open", "\"" + url + "\"" + (arg != null ? " " + arg : string.Empty));
            if (arg != null) return Process.Start(url, arg);
            return Process.Start(url);
        }

        public static HttpStatusCode MakeCallUrlCode(string url)
        {

            // GetResponse throws a WebException for error statuses as well as network failures, so
            // only non-error codes come back and everything else becomes NotFound.
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse())
                {
                    return response.StatusCode;
                }      
            }
            catch {}   
        

            return HttpStatusCode.NotFound; // Not Found 404
        }

        public static HttpStatusCode MakeDownload(string url, string path)
        {
            try
            {
                // The existing file is removed first so that a failed download cannot leave an old
                // copy at path.
                if (File.Exists(path)) File.Delete(path);
                WebClient webclient = new WebClient();
                webclient.DownloadFile(url, path);

                // WebClient exposes no status code, so the last response is read from its private
                // m_WebResponse field through reflection.
                FieldInfo field = typeof(WebClient).GetField("m_WebResponse", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field == null) return HttpStatusCode.OK; // champ absent (Mono) : DownloadFile a abouti sans lever d'exception
                HttpWebResponse webRep = field.GetValue(webclient) as HttpWebResponse;
                // A null or non-HTTP response, such as one for a file: URL, falls through to
                // NotFound even though the file was written.
                if (webRep != null) return webRep.StatusCode;                
            }
            catch {}
            
            return HttpStatusCode.NotFound; // Not Found 404
            
        }

        public static bool MakeDownloadAsync(string url, string path, AsyncCompletedEventHandler handler)
        {
            try
            {
                // File.Delete does nothing when the file is missing; an invalid path or URL throws
                // and leads to false.
                File.Delete(path);
                WebClient webclient = new WebClient();
                webclient.DownloadFileCompleted += handler;
                webclient.DownloadFileAsync(new Uri(url), path);

                // True only means the download was started; success or failure arrives later
                // through handler.
                return true;
            }
            catch { }
            return false;
        }
    }
}
