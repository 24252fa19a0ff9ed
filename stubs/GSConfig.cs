// Stand-in for the sign-in service's settings, which is not rebuilt: nothing signs in here.
public class GSConfig {
	public static bool isSignG;
}
