/*
 * Stand-in for the host's product-activation interfaces and for the maker's licence server, which
 * is not rebuilt: the server always refuses.
 */
namespace melveLia.pApplication
{
	public enum LicenseKind
	{
		lkNone = 0
	}

	public interface IProductActivaten
	{
		LicenseKind LicensedAs { get; }
		bool Blocked { get; set; }
		bool AddSerial(string serial);
	}

	public interface IPAUtil
	{
		bool AddCaller();
	}

	public static class ProductActivationService
	{
		/// <summary>
		/// The licence the server grants this machine: always none.
		/// </summary>
		public static LicenseKind CheckLicense()
		{
			return LicenseKind.lkNone;
		}
	}
}
