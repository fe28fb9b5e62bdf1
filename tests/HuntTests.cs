using UnityEngine;
using Xunit;

public class HuntTests : Play
{
	[Fact]
	public void KillCompletesTheLevelAfterThreeSeconds ()
	{
		Run ("load Level1", "press Fire", "wait 2.9");
		Assert.False (Find ("CompleteMenu").activeSelf);
		Run ("wait 0.2");
		Assert.True (Find ("CompleteMenu").activeSelf);
		Assert.False (Find ("GameUI").activeSelf);
		Assert.Equal (0, Time.timeScale);
	}
}
