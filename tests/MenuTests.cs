/*
 * Tests the menu scene: the logo fades and then an ad shows, the flag buttons, the play, link and
 * exit buttons, and the rule that the language is Russian until one is saved in PlayerPrefs.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void LogoFadesThenAdShows ()
	{
		Play.Start ("menu");
		Assert.Contains ("logoImage: [logo]", Play.Do ("wait 3"));
		Assert.DoesNotContain ("ad shown", Play.Printed);
		// The ad is printed only once the logo is gone, between 3 and 5 s.
		Assert.DoesNotContain ("logoImage", Play.Do ("wait 2"));
		Assert.Contains ("ad shown", Play.Printed);
	}

	[Fact]
	public void LanguageButtonSwitchesFlag ()
	{
		Play.Start ("menu");
		Assert.Contains ("flag: [tur]", Play.Do ("press TurOn"));
	}

	[Fact]
	public void MenuPlaysOpensLinksAndExits ()
	{
		Play.Start ("menu");
		// The loading percent changes while loading, so any number is matched.
		Assert.Matches (@"textPlay: loading\.\. \d+%", Play.Do ("press OpenURL", "press OpenURL_GP", "press EngOn", "press Play"));
		Play.Do ("wait 1");
		Assert.Contains ("URL opened: https://vk.com/symetia", Play.Printed);
		Assert.Contains ("URL opened: https://play.google.com/store/apps/developer?id=SymeTia", Play.Printed);
		Assert.Contains ("scene loaded: game", Play.Printed);
		Play.Start ("menu");
		Play.Do ("press Exit");
		Assert.Contains ("quit", Play.Printed);
	}

	[Fact]
	public void RussianUntilALanguageIsSavedThenThatOne ()
	{
		Assert.Contains ("textPlay: играть", Play.Start ("menu"));
		Assert.Contains ("flag: [rus]", Play.Do ("wait 0.1"));
		Assert.Matches (@"textPlay: загрузка\.\. \d+%", Play.Do ("press Play"));
		Play.Start ("menu");
		Play.Do ("press PorOn");
		// Restart keeps the PlayerPrefs file and resets Lang to Russian, so Portuguese can only
		// come from the saved choice.
		string screen = Play.Restart ("menu");
		Assert.Contains ("flag: [por]", screen);
		Assert.Contains ("textPlay: jogar", screen);
	}
}
