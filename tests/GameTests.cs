using Xunit;
using UnityEngine;

public class GameTests {
	[Fact]
	public void MainStarts () {
		var game = Program.Load ("Main");
		Program.Frame (game, null);
		Assert.Contains ("生命值：100% (50,300 400x50)", GUI.screen);
		Assert.Contains ("分数：0 (1720,300 400x50)", GUI.screen);
		Assert.Contains ("ImagenHp (0,1010 1920x70)", GUI.screen);
	}
}
