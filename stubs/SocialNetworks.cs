// Stand-in for the native share plug-in, which cannot be had here: a share writes a line.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("Share: " + title + " " + url);
    }
}
