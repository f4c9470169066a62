// Stand-in of the rest of the Facebook SDK for Unity (a sign-in service), not the SDK: no network. It signs in the
// account that the FB_USER environment variable names, granting exactly the permissions asked for, and answers a
// cancelled sign-in when FB_USER is unset.
namespace Facebook.Unity
{
	using System;
	using System.Collections.Generic;

	public static class FB
	{
		public static bool IsInitialized { get; private set; }

		public static bool IsLoggedIn { get; private set; }

		public static void Init (InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
		{
			IsInitialized = true;
			onInitComplete ();
		}

		public static void ActivateApp ()
		{
		}

		public static void LogInWithReadPermissions (IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			string user = Environment.GetEnvironmentVariable ("FB_USER");
			AccessToken.CurrentAccessToken = user == null ? null : new AccessToken (user, new List<string> (permissions));
			IsLoggedIn = user != null;
			callback (new LoginResult (AccessToken.CurrentAccessToken));
		}
	}

	public class AccessToken
	{
		internal AccessToken (string userId, IEnumerable<string> permissions)
		{
			UserId = userId;
			Permissions = permissions;
		}

		public static AccessToken CurrentAccessToken { get; internal set; }

		public string UserId { get; }

		public IEnumerable<string> Permissions { get; }
	}

	internal class LoginResult : ILoginResult
	{
		internal LoginResult (AccessToken accessToken)
		{
			AccessToken = accessToken;
		}

		public AccessToken AccessToken { get; }

		public string Error { get { return null; } }

		public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object> (); } }

		public string RawResult { get { return null; } }

		public bool Cancelled { get { return AccessToken == null; } }
	}

	internal interface IFacebookCallbackHandler
	{
	}

	internal interface IFacebookResultHandler
	{
	}

	internal class ResultContainer
	{
	}
}
