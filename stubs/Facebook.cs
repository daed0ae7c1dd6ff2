// Stand-in for the Facebook SDK for Unity: CampAds imports its namespace and uses nothing of it.
namespace Facebook.Unity
{
}
