/*
 * Counts down a bot's remaining laps and reports its name when it finishes the last one.
 */
using UnityEngine;

public class BotControlle : MonoBehaviour {



	[SerializeField] string _name;

	[SerializeField]
	int RoundsToGo = 3;

	// Use this for initialization
	void Start () {
		RoundsToGo = FindObjectOfType<CheckpointManager>()._roundsToGo;
	}
	
	public void GoneRound()
	{
		// With 3 laps, the third call finishes.
		if(--RoundsToGo <= 0)
		{
			FindObjectOfType<LevelCompliter>().FinishLevelBot(_name);
		}
	}
}
