//holds the Facebook native placement id for the left native ad, set by AdInitialization
public class NativeAdTest_Left {
	public static string FacebookNativeIdLeft;
}
