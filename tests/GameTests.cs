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
}
