using Xunit;

public class MenuTests
{
	[Fact]
	public void LogoFadesThenAdShows ()
	{
		Play.Start ("menu");
		Assert.Contains ("logoImage: [logo]", Play.Do ("wait 3"));
		Assert.DoesNotContain ("ad shown", Play.Printed);
		Assert.DoesNotContain ("logoImage", Play.Do ("wait 2"));
		Assert.Contains ("ad shown", Play.Printed);
	}
}
