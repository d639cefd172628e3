using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using melveLia.Medulla.Native;
using melveLia.MedullaClr;
using Xunit;

public class FrameworkTests
{
	[Fact]
	public unsafe void GuidFromReadsMemory()
	{
		Guid id = Guid.NewGuid();
		// GuidFrom is given the address of a Guid on the stack; a null pointer is expected to give
		// Guid.Empty.
		Assert.Equal(id, Medulla.GuidFrom((IntPtr)(&id)));
		Assert.Equal(Guid.Empty, Medulla.GuidFrom(IntPtr.Zero));
	}

	[Fact]
	public void VerboseOutputOnlyInVerboseMode()
	{
		// Trace output is captured so the test can compare exactly what was written; "quiet" must
		// not appear.
		using (TraceCapture trace = new TraceCapture())
		{
			Medulla.SetVerboseClr(false);
			Medulla.VerboseWriteLine("quiet");
			Medulla.ActivateDebug();
			// The two activations hand different modes to the native core, read back through the
			// VerboseMode field.
			Assert.Equal(85u, NativeCore.VerboseMode);
			Medulla.SetVerboseClr(false);
			Medulla.ActivateVerbose();
			Assert.Equal(84u, NativeCore.VerboseMode);
			Assert.True(Medulla.Verbose);
			Medulla.VerboseWriteLine("loud");
			Medulla.SetVerboseClr(false);
			Assert.Equal("loud" + Environment.NewLine, trace.Text.ToString());
		}
		// Releasing a null reference and disposing null are expected not to throw.
		object none = null;
		Medulla.ReleaseObject(ref none);
		Medulla.DisposeObject(null);
	}

	[Fact]
	public unsafe void ComObjectWrapsAnInterfacePointer()
	{
		MasterBootstrapObject native = new MasterBootstrapObject();
		// GetIUnknownForObject adds one reference, and the test expects the final Release to bring
		// the count to 0, so the repeated Dispose must not release twice.
		IntPtr unknown = Marshal.GetIUnknownForObject(native);
		ComObject com = new ComObject(unknown);
		Assert.Same(native, com.GetWrapperObject());

		IntPtr answer;
		IntPtr slot = (IntPtr)(&answer);
		// A successful query writes an AddRef'd pointer into answer, which the test releases; an
		// unknown id gives E_NOINTERFACE.
		Assert.Equal(0, com.QueryInterface(typeof(IMasterBootstrapFolders).GUID, ref slot));
		Assert.NotEqual(IntPtr.Zero, answer);
		Marshal.Release(answer);
		Assert.Equal(unchecked((int)0x80004002), com.QueryInterface(Guid.NewGuid(), ref slot));

		com.Dispose();
		com.Dispose();
		Assert.Equal(0, Marshal.Release(unknown));
		Assert.Throws<NullReferenceException>(() => com.GetWrapperObject());
	}

	/// <summary>
	/// The native bootstrap behind a MasterBootstrap (read with IL: Mono's FieldInfo.GetValue
	/// returns a wrong address for a pointer field).
	/// </summary>
	static MasterBootstrapObject NativeBootstrapOf(MasterBootstrap bootstrap)
	{
		// The final true skips visibility checks so the private field can be loaded.
		DynamicMethod read = new DynamicMethod("read", typeof(IntPtr), new[] { typeof(MasterBootstrap) }, typeof(MasterBootstrap), true);
		ILGenerator il = read.GetILGenerator();
		il.Emit(OpCodes.Ldarg_0);
		il.Emit(OpCodes.Ldfld, typeof(MasterBootstrap).GetField("mMasterBootstrap", BindingFlags.NonPublic | BindingFlags.Instance));
		il.Emit(OpCodes.Ret);
		return (MasterBootstrapObject)Marshal.GetObjectForIUnknown((IntPtr)read.Invoke(null, new object[] { bootstrap }));
	}

	[Fact]
	public void MasterBootstrapScansTheApplicationFolder()
	{
		string before = Environment.CurrentDirectory;
		string appFolder = Path.GetDirectoryName(typeof(MasterBootstrap).Assembly.Location);
		try
		{
			// Run from the temp folder, the bootstrap is expected to add the application folder;
			// run from the application folder, none.
			Environment.CurrentDirectory = Path.GetTempPath();
			using (MasterBootstrap bootstrap = new MasterBootstrap())
			{
				Assert.Equal(new[] { appFolder }, NativeBootstrapOf(bootstrap).Folders);
			}
			Environment.CurrentDirectory = appFolder;
			using (MasterBootstrap bootstrap = new MasterBootstrap())
			{
				Assert.Empty(NativeBootstrapOf(bootstrap).Folders);
			}
		}
		finally
		{
			// Restoring the directory keeps other tests from running in the changed one.
			Environment.CurrentDirectory = before;
		}
	}
}
