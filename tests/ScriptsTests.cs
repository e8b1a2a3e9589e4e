/*
 * Each test builds fresh scenes, drives them with Play one frame at a time and checks the scripts'
 * fields. Gui.money, the static slud.bulkabuyslud field and the PlayerPrefs file all outlive a
 * scene, so the tests set them before relying on them.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

public class ScriptsTests
{
	[Fact]
	public void CameraJoinsPlayerWhileFIsHeld()
	{
		var scene = new Scene();
		scene.Play("");
		Assert.Null(scene.cam.transform.parent);
		scene.Play("F");
		Assert.Same(scene.cam.player, scene.cam.transform.parent);
		Assert.True(scene.cam.anim.bools["Cam"]);
	}

	[Fact]
	public void RouteJumpsAtWaypoint20AndStartsOverAt37()
	{
		var scene = new Scene();
		for (int i = 0; i < 20; i++)
			scene.Play("");
		scene.route.speed = 0;
		scene.Play("");
		Assert.Equal(21, scene.route.currentRoutePoint);
		Assert.Equal(new Vector3(228.2f, 2.4f, -153.8f), scene.route.transform.position);
		// Setting 37, the last index, makes the next frame's check cover the wrap back to 0.
		scene.route.currentRoutePoint = 37;
		scene.Play("");
		Assert.Equal(0, scene.route.currentRoutePoint);
	}

	[Fact]
	public void MobGoesBackToWaypoint0AfterWaypoint15()
	{
		var scene = new Scene();
		for (int i = 0; i < 16; i++)
			scene.Play("");
		Assert.Equal(0, scene.mob.currentRoutePointed);
		// 70 is the x of waypoint 14, which is 5 × 14.
		Assert.Equal(new Vector3(70, 0, 0), scene.mob.transform.position);
	}

	[Fact]
	public void SludIsBoughtFor450AndRemembered()
	{
		// Resets the saved value so that a purchase from an earlier run does not start the slud
		// out destroyed.
		PlayerPrefs.SetInt("slud", 0);
		var scene = new Scene();
		Gui.money = 449;
		scene.Play("click");
		// 449 is one short of 450, so this click must leave the money unchanged.
		Assert.Equal(449, Gui.money);
		Gui.money = 450;
		scene.Play("click");
		Assert.Equal(0, Gui.money);
		Assert.True(scene.slud.gameObject.destroyed);
		Assert.Equal("sluded", scene.slud.slu.mainTexture.name);
		// Clearing the static field leaves the saved PlayerPrefs entry as the only thing the
		// second scene can take from this one.
		slud.bulkabuyslud = 0;
		var again = new Scene();
		again.Play("");
		Assert.True(again.slud.gameObject.destroyed);
	}
}
