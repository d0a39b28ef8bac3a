using UnityEngine;

/// <summary>
/// One instance for the game: hands each request, with its type and both strings, to the app's
/// Java side (ads, leaderboard, share sheet).
/// </summary>
public class ExternalHandler {

	private static ExternalHandler mInstance;
	private AndroidJavaClass mJavaHandler = new AndroidJavaClass("com.game.ExternalHandler");

	public static ExternalHandler Instance
	{
		get
		{
			if(mInstance == null)
			{
				mInstance = new ExternalHandler();
			}
			return mInstance;
		}
	}

	public void SendRequest(externalRequestType pType, string pFirst, string pSecond)
	{
		mJavaHandler.CallStatic("SendRequest", pType.ToString(), pFirst, pSecond);
	}
}
