/*
 * Contract for API results that expose their completion Status.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus  ();

	}
}
