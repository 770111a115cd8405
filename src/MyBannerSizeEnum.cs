/// <summary>
/// The banner size that MyAdNetworkSelectManager sends with ShowBanner.
/// </summary>
public enum MyBannerSizeEnum {
	Empty,
	SmartBanner
}
