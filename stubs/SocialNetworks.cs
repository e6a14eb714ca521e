// A stand-in for SocialNetworks, the phone's share sheet: ShareURL prints "Share <title> <url>".
using System;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url)
	{
		Console.WriteLine ("Share " + title + " " + url);
	}
}
