//holds the Facebook native placement id for the right native ad, set by AdInitialization
public class NativeAdTest_Right {
	public static string FacebookNativeIdRight;
}
