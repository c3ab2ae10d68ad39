/*
 * Each frame, puts the material matching _gameScreen on BG: HomePage for Menu, WorldPage for
 * WorldSel; other screens leave it unchanged.
 */
using UnityEngine;

public class gameHandler : MonoBehaviour
{
	public static	gameHandler instance;

	public GameScreen _gameScreen;
	public Material HomePage, WorldPage;
	public GameObject BG;

	void Start()
	{
		// Other scripts reach _gameScreen through instance, which exists only once Start has run.
		instance = this;
	}

	void Update()
	{
		if(_gameScreen == GameScreen.Menu)
		{
			BG.GetComponent<MeshRenderer>().material = HomePage;
		}
		else if(_gameScreen == GameScreen.WorldSel)
		{
			BG.GetComponent<MeshRenderer>().material = WorldPage;
		}
	}
}
