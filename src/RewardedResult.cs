/// <summary>
/// What a rewarded video grants once it has been watched; IronSourceController keeps the caller's
/// choice until the SDK's callbacks arrive.
/// </summary>
public enum RewardedResult
{
	SkipLevel,
	TimePressure,
	Endurance,
	OneDiamond
}
