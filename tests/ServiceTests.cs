/*
 * The node test builds a LayerGeneratorNode on its own without a game, while the other tests
 * launch the game and check the lines the services print.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Public calls: the layer generator node, analytics, AdColony mediation and Flurry.
public class ServiceTests {

	[Fact]
	public void LayerGeneratorNodeGivesItsModuleAndFiniteOrEndlessHeights () {
		LayerGeneratorNode node = new LayerGeneratorNode (0, 0);
		node.height = 1f;
		node.start = 10;
		node.end = 50;
		node.seed = 3;
		node.freq = 0.1f;
		LayerModuleBase perlin = node.GetModule ();
		Assert.IsType<PerlinLayer> (perlin);
		// At 25, which lies inside 10 to 50, GetInstant matches the module's value and is nonzero.
		Assert.Equal (node.GetInstant (25, 0, 10), perlin.GetValue (25));
		Assert.NotEqual (0f, node.GetInstant (25, 0, 10));
		// At 5, before start 10, the result is 0; at 60, past end 50, it stays nonzero while
		// finite is false.
		Assert.Equal (0f, node.GetInstant (5, 0, 10));
		Assert.NotEqual (0f, node.GetInstant (60, 0, 10));
		// With finite set, the end bound applies too, both in GetInstant and in the module.
		node.finite = true;
		Assert.Equal (0f, node.GetInstant (60, 0, 10));
		Assert.Equal (0f, node.GetModule ().GetValue (60));
		node.type = LayerGeneratorNode.GENERATORTYPE.Constant;
		node.constantVal = 7f;
		// A Constant module gives 7 at 60 even though finite is set and 60 is past the end.
		Assert.Equal (7f, node.GetModule ().GetValue (60));
	}

	[Fact]
	public void AnalyticsTrackerLogsScreensAndRestarts () {
		World.Launch ();
		AnalyticsTracker tracker = World.Find<AnalyticsTracker> ("AnalyticsTracker");
		tracker.LogScreen ("Result");
		tracker.LogRestart ();
		Assert.Equal (1, World.Printed ("Analytics: screen Result"));
		Assert.Equal (1, World.Printed ("Analytics: event Restart / Restart Clicked"));
	}

	[Fact]
	public void AdColonyIsConfiguredOnlyByAMediator () {
		World.Launch ();
		// One configure line comes from the mediator in the launched scene.
		Assert.Equal (1, World.Printed ("AdColony: configured app-placeholder (version:1.0,store:google) zones zone-placeholder"));
		new GameObject ("Other").AddComponent<AdColonyMediation> ().ZONE_ID = "other";
		World.Wait (1f / 60f);
		// The count stays 1 one frame after a second mediator is added, so the second one
		// configures nothing.
		Assert.Equal (1, World.Printed ("AdColony: configured"));
	}

	[Fact]
	public void FlurryCallsReachTheAndroidBridgeWithTheirArguments () {
		World.Launch ();
		FlurryAgent flurry = FlurryAgent.Instance;
		flurry.init ("key");
		flurry.onStartSession ();
		flurry.logEvent ("Ski");
		flurry.logEvent ("Run", new Dictionary<string, string> { { "distance", "1591" } });
		flurry.setAge (30);
		flurry.onEndSession ();
		Assert.Equal (1, World.Printed ("Android: com.flurry.android.FlurryAgent.init(com.unity3d.player.UnityPlayer.currentActivity, key)"));
		Assert.Equal (1, World.Printed ("FlurryAgent.onStartSession(com.unity3d.player.UnityPlayer.currentActivity)"));
		Assert.Equal (1, World.Printed ("FlurryAgent.logEvent(Ski)"));
		// The map is put into a Java HashMap entry by entry, then logged in map form.
		Assert.Equal (1, World.Printed ("Android: java.util.HashMap.put(distance, 1591)"));
		Assert.Equal (1, World.Printed ("FlurryAgent.logEvent(Run, {distance=1591})"));
		Assert.Equal (1, World.Printed ("FlurryAgent.setAge(30)"));
		Assert.Equal (1, World.Printed ("FlurryAgent.onEndSession(com.unity3d.player.UnityPlayer.currentActivity)"));
	}
}
