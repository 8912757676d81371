/*
 * Tests Flex and MelmedexLicense against Module1's licensing calls, which refuse every checkout.
 * The Flex checkout must fail with raw code -15, read as FLEX_NETWORK_ERROR. The Melmedex checkout
 * must return false while checkin and shutdown still report true.
 */
using FlexClass;
using QuameLor;
using Xunit;

public class SecurityTests
{
	[Fact]
	public void CheckoutIsRefusedWithNetworkError()
	{
		Flex flex = new Flex();
		flex.Init();
		flex.SetLicense("licence.lic");
		Assert.False(flex.Checkout("feature"));
		Assert.Equal(FlexErrorCodes.FLEX_NETWORK_ERROR, flex.GetLastError());
		Assert.Equal(-15, flex.GetLastFlexError());
		flex.Checkin("feature");
		flex.DeInit();
	}

	[Fact]
	public void DaysUntilExpirationOfUnknownFeature()
	{
		Flex flex = new Flex();
		flex.Init();
		Assert.Equal(Flex.FeatureNotFound, flex.GetDaysUntilExpiration("feature"));
		flex.DeInit();
	}

	[Theory]
	[InlineData(-96, FlexErrorCodes.FLEX_NETWORK_ERROR)]
	[InlineData(-15, FlexErrorCodes.FLEX_NETWORK_ERROR)]
	[InlineData(-10, FlexErrorCodes.FLEX_EXPIRED)]
	[InlineData(-4, FlexErrorCodes.FLEX_MAX_USERS)]
	[InlineData(-18, FlexErrorCodes.FLEX_UNSUPPORTED_FEATURE)]
	[InlineData(0, FlexErrorCodes.FLEX_NO_ERROR)]
	public void MapFlexErrorBranches(int code, FlexErrorCodes expected)
	{
		// A fresh Flex with no Init is used, so these cases expect the mapping to work without a
		// job handle.
		Assert.Equal(expected, new Flex().MapFlexError(code));
	}

	[Fact]
	public void DummyAddsRandToArguments()
	{
		// The range 0 to 32767 matches Module1.rand, which returns Random.Shared.Next(32768).
		Assert.InRange(new Flex().Dummy(3, 4) - 3 - 4, 0, 32767);
	}

	[Fact]
	public void MelmedexCheckoutIsRefusedAndClientShutsDown()
	{
		MelmedexLicense license = new MelmedexLicense();
		Assert.False(license.CheckLicense(7));
		Assert.True(license.CheckInLicense(7));
		Assert.True(license.Shutdown());
	}
}
