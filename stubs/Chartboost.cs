// Stand-in for the Chartboost SDK (ChartboostSDK): nothing of it is called; the namespace needs one type to be found.
namespace ChartboostSDK
{
	public static class Chartboost { }
}
