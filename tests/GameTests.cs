/*
 * Each test builds the scenes, loads the main menu and plays keys through Example.Play, one frame
 * per key, then checks objects, components and gamemanager.instance. Engine.objects, the scene
 * builders and Example's fields are static, so what one test leaves stays for the next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	static GameObject Play(string keys)
	{
		Example.Scenes();
		SceneManager.LoadScene("main menu");
		Example.Play(keys);
		return GameObject.FindWithTag("Player");
	}

	[Fact]
	public void Picking()
	{
		Assert.Equal("p2", Play("2").name);
		Assert.Equal(1, gamemanager.instance.Index);
	}

	[Fact]
	public void Steering()
	{
		var p = Play("1dda");
		Assert.Equal(0.2f, p.transform.position.x, 3);
		Assert.True(p.GetComponent<SpriteRenderer>().flipX);
		Example.Play("ww");
		Assert.False(p.GetComponent<Animator>().values["walk"]);
		var body = p.GetComponent<Rigidbody2D>();
		Assert.True(body.velocity.y < 11);
		Example.Play(new string('x', 120) + "w");
		// The 120 frames let the body land, where Contact sets velocity.y to 0; in the last frame
		// Physics runs before Update applies the jump, so no gravity is taken off before the
		// check.
		Assert.Equal(11, body.velocity.y);
	}

	[Fact]
	public void Enemies()
	{
		var p = Play("1");
		for (int i = 0; i < 210 && GameObject.FindWithTag("enemy") == null; i++) Example.Play("x");
		var e = GameObject.FindWithTag("enemy").transform;
		Assert.InRange(-e.position.x * e.GetComponent<enemy>().speed, 120, 270); // at x -30 or 30, 4 to 9 inward
		p.transform.position = e.position;
		Example.Play("x");
		// This is also true for a destroyed object, through the stub's Object ==.
		Assert.True(p == null);
	}

	[Fact]
	public void Collectors()
	{
		Play("1" + new string('x', 210));
		var e = GameObject.FindWithTag("enemy").transform;
		Example.Play(new string('x', 800));
		Assert.True(e == null);
	}

	[Fact]
	public void Camera()
	{
		Play("1d").transform.position.x = 26;
		Example.Play("x");
		Assert.Equal(0.2f, GameObject.FindWithTag("MainCamera").transform.position.x, 3);
	}

	[Fact]
	public void RestartAndHome()
	{
		Play("2r");
		var manager = gamemanager.instance;
		Example.Play("h1");
		Assert.Same(manager, gamemanager.instance);
		Assert.Equal(0, manager.Index);
		Assert.Single(Engine.objects, g => g.CompareTag("Player"));
	}
}
