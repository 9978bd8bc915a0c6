// Stand-in for the Unity ad service: it shows nothing and counts the ads it was asked to show.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shown;
        public static void Show() => shown++;
    }
}
