/*
 * Tracks the player's laps, shown as current / total, and finishes the level when the count passes
 * the total.
 */
using UnityEngine;
using UnityEngine.UI;
using WhiteAssets;
using GoogleMobileAds.Api;

public class CheckpointManager : MonoBehaviour {


	[SerializeField]
	Text _roundsView;

	public  int _roundsToGo = 3;
	 int _currentRound = 1;

	void Start()
	{
		_roundsView.text = 1 + " / " + _roundsToGo;
	}

	public void GoneRound()
	{
		++_currentRound;
		// With 3 laps, the third call finishes.
		if(_currentRound > _roundsToGo)
		{
			FindObjectOfType<LevelCompliter>().FinishLevel();
		}
		_roundsView.text = _currentRound + " / " + _roundsToGo;
	}

}
