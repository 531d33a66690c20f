using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{

	/// <summary>
	/// Access to the signed-in user's email and tokens. GetEmail comes in a direct form and a
	/// callback form.
	/// </summary>
	internal interface TokenClient
	{
		/// <summary>
		/// Gets the email of the signed in user.
		/// </summary>
		/// <returns>The email.</returns>
		string GetEmail ();

		/// <summary>
		/// Gets the email of the signed in user through a callback.
		/// </summary>
		/// <param name="callback">Callback.</param>
		void GetEmail (Action<CommonStatusCodes, string> callback);

		/// <summary>
		/// Returns the access token of the signed-in user.
		/// </summary>
		string GetAccessToken ();

		/// <summary>
		/// Gets the id token for the signed in user.
		/// </summary>
		/// <param name="serverClientId">Server client identifier.</param>
		/// <param name="idTokenCallback">Id token callback.</param>
		void GetIdToken (string serverClientId, Action<string> idTokenCallback);

		/// <summary>
		/// Sets the rationale for OAuth Scope requests.
		/// </summary>
		/// <param name="rationale">Rationale.</param>
		void SetRationale (string rationale);
	}
}
