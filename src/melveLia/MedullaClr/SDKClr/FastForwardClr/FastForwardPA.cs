/*
 * Registers or checks the product licence by running a bundled key tool and waiting for it to
 * exit, then reads the licence state back through CheckLiz. Both AddCaller and AddSerial take this
 * route. A static blocked flag is shared by every instance through the Blocked property.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using melveLia.Medulla.pProductActivation;
using melveLia.pApplication;

namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	public partial class FastForwardPA : IProductActivaten, IPAUtil, IDisposable
	{
		private unsafe melveLia.Medulla.pProductActivation.CProductActivation* mPA;

		public static bool AlwaysTryout = false;

		[MarshalAs(UnmanagedType.U1)]
		public static bool LizBlocked;

		public virtual LicenseKind LicensedAs => CheckLiz();

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool AddSerial(string serial)
		{
			// The tool is first looked for in the "pa" folder beside the entry executable. If it
			// is not there, the bare "rk.exe" resolves against the current working directory.
			string text = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "pa\\rk.exe");
			string arguments = null;
			Exception ex = null;
			Process process = null;
			// The loaded support library is freed and its handle cleared before the tool runs.
			if (Module1.gb_melveliaPaSupportLibrary != null)
			{
				Module1.FreeLibrary(Module1.gb_melveliaPaSupportLibrary);
				Module1.gb_melveliaPaSupportLibrary = null;
				Module1.dt = 0;
			}
			if (!File.Exists(text))
			{
				text = "rk.exe";
				if (!File.Exists(text))
				{
					Trace.WriteLine(string.Concat("File not found: ", text));
					return false;
				}
			}
			try
			{
				// A null or empty serial runs the tool in "Check" mode. Otherwise the serial is
				// upper-cased and sanitized, so " ab c\"1" becomes "ABC1".
				arguments = ((!string.IsNullOrEmpty(serial)) ? ("Product ReSpeedr addkey " + SanitizeSerial(serial.ToUpper())) : "Check");
				process = Process.Start(text, arguments);
				process.WaitForExit();
			}
			catch (Exception ex2)
			{
				ex = ex2;
				Trace.WriteLine(ex.Message);
			}
			// A failure to start the tool is only traced. The result always comes from CheckLiz,
			// so a licence that was already valid still returns true.
			AlwaysTryout = false;
			return CheckLiz() != LicenseKind.lkNone;
		}

		/// <summary>
		/// Removes every whitespace and double-quote character, so the serial reaches the tool's
		/// command line as one argument that cannot end the quoting early.
		/// </summary>
		private static string SanitizeSerial(string serial)
		{
			StringBuilder builder = new StringBuilder(serial.Length);
			foreach (char c in serial)
			{
				if (!char.IsWhiteSpace(c) && c != '"')
				{
					builder.Append(c);
				}
			}
			return builder.ToString();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddCaller()
		{
			return AddSerial(null);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the native activation object, when there is one.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (mPA != null)
			{
				Module1.delete(mPA);
				mPA = null;
			}
		}

		/// <summary>
		/// The licence kind that the product activation reports.
		/// </summary>
		private LicenseKind CheckLiz()
		{
			return ProductActivationService.CheckLicense();
		}

	    /// <summary>
	    /// Reads and writes the static LizBlocked, so setting it on one instance changes every
	    /// instance.
	    /// </summary>
	    public virtual bool Blocked
	    {
	        [return: MarshalAs(UnmanagedType.U1)]
	        get { return LizBlocked; }
	        [param: MarshalAs(UnmanagedType.U1)]
	        set { LizBlocked = value; }
	    }
	}
}
