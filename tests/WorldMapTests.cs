using UnityEngine;
using Xunit;

public class WorldMapTests : Game
{
	[Fact]
	public void EpisodeTapPlaysTheIntroOnceThenOpensTheLevelSelection ()
	{
		StartWorldMap ();
		Engine.Run (1);
		Assert.Equal ("- 1 -", WorldMap.title.text);
		WorldMap.Tap (Find ("ep_1_button"));
		Engine.Run (1);
		Assert.Equal ("introVid_ep1", Application.loadedLevelName);
		Assert.Equal (1, PlayerPrefs.GetInt ("level_1_intro_has_played"));

		Engine.Reset ();
		StartWorldMap ();
		Engine.Run (1);
		WorldMap.Tap (Find ("ep_1_button"));
		Engine.Run (1);
		Assert.Equal ("level_Selection_ep1", Application.loadedLevelName);
	}
}
