using melveLia.pApplication;
using melveLia.SDK;
using melveLia.SDK.MedullaMedia;
using melveLia.SDK.MedullaMedia.Range;
using melveLia.SDK.MedullaMedia.VFX;
using melveLia.SDK.SystemBase;
using melveLia.SDK.SystemContainers;
using melveLia.SDK.SystemHost;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;


namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
    public partial class FastForwardPA : IProductActivaten
    {
        public static bool AlwaysTryout;

        public virtual LicenseKind LicensedAs 
        { 
            get 
            { 
                return CheckLiz();
            } 
        }

	    [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool AddSerial (string serial)
        {
            string path;		// full name of rk.exe
            Process p = null;	// The started process
            Exception e = null; // Exception from process

            // calculate pathname
            path = Path.Combine(
				Path.GetDirectoryName (Assembly.GetEntryAssembly().Location),
				@"pa\rk.exe");

            // The loaded support library is freed and its handle cleared before the tool runs.
            if (Module1.gb_melveliaPaSupportLibrary != null)
            {
                Module1.FreeLibrary (Module1.gb_melveliaPaSupportLibrary);
                Module1.gb_melveliaPaSupportLibrary = null;
                Module1.dt = 0;
            }

            // exists the file?
            if (!File.Exists (path)) 
            {
                // Fallback: a bare name is checked against the current working directory, not the
                // application folder.
                path = "rk.exe";
                if (!File.Exists (path)) 
                {
                    Trace.WriteLine("File not found: " + path);
                    return false;
                }
            }

            // the serial must stay a single argument
            if (serial != null && serial.IndexOfAny(new[] { ' ', '\t', '\r', '\n', '"' }) >= 0)
            {
                Trace.WriteLine("Invalid serial");
                return false;
            }
            
            // start process and wait for ending
            try
            {
                // Blocks the caller until rk.exe exits; its exit code is never read.
                p = Process.Start (path, 
                    String.Format("Product ReSpeedr addkey {0}", serial.ToUpper()));
                p.WaitForExit();
            } 
            catch (Exception exp)
            {
                e = exp;
                Trace.WriteLine (e.Message);
            }

            // The trial flag is cleared even when the tool failed or never started, so the return
            // value alone tells whether activation worked.
            AlwaysTryout = false;
            
            // Any licence kind other than LIS_NONE counts as success.
            return CheckLiz () != LicenseKind.LIS_NONE;                
        }
    }
    
}
