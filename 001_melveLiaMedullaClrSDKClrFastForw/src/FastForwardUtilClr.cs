namespace melveLia.MedullaClr.SDKClr.FastForwardClr
{
	/// <summary>
	/// Declares no members; only its default constructor can be used.
	/// </summary>
	public class FastForwardUtilClr
	{
	}
}
