// Stand-in for the Twitter sign-in plug-in. No sign-in service here: the login dialog signs a
// stand-in user in, and a post is logged.
using UnityEngine;

public static class TwitterCombo
{
	static bool loggedIn;

	public static void init(string consumerKey, string consumerSecret)
	{
		Debug.Log("Twitter init");
	}

	public static bool isLoggedIn()
	{
		return loggedIn;
	}

	public static void showLoginDialog()
	{
		Debug.Log("Twitter login dialog");
		loggedIn = true;
	}

	public static void postStatusUpdate(string status)
	{
		Debug.Log("Twitter post: " + status);
	}
}
