// Stand-in for the cross-promotion advert feed: feedText is the address the feed fills; here the host fills it.
public static class CrossAd
{
    public static string feedText;
}
