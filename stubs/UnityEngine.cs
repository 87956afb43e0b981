// Stand-in for the Unity engine, not Unity itself: only the member that src/HttpHelper.cs calls.
namespace UnityEngine
{
    public class WWW
    {
        public static string UnEscapeURL(string s)
        {
            return System.Net.WebUtility.UrlDecode(s);
        }
    }
}
