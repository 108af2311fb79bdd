using UnityEngine;

public class SceneManager : MonoBehaviour
{
	public static int targetToBeKilled;
	// The groups of targets of levels 1 to 10.
	public GameObject[] levels;

	void Start()
	{
		changeScene();
	}

	void Update()
	{
		if (Status.targetsKilled >= targetToBeKilled && !FPSInputController.GameOverDialog && GameManager.Health >= 0)
		{
			FPSInputController.LevelClearedDialog = true;
		}
	}

	// Shows the targets of level LevelScene.currentScene alone and starts its count.
	public void changeScene()
	{
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i].SetActive(i == LevelScene.currentScene - 1);
		}
		targetToBeKilled = levels[LevelScene.currentScene - 1].GetComponentsInChildren<Status>(true).Length;
		Status.targetsKilled = 0;
		GameManager.headShots = 0;
		FPSInputController.attack = false;
		GameManager.LevelStartTime = (int)Time.time;
	}
}
