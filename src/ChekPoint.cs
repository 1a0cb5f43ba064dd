/*
 * Chains checkpoints so the player must pass them in order, and the one marked last in the lap
 * advances the lap count.
 */
using UnityEngine;

public class ChekPoint : MonoBehaviour {



	[SerializeField]
	ChekPoint _nextChekPoint;
	[SerializeField]
	bool _active = false;
	[SerializeField]
	bool _lastInRound = false;
	CheckpointManager _checkpointManager;

	void Start()
	{
		_checkpointManager = FindObjectOfType <CheckpointManager>();
	}

	void Update () {
	}
	
	public void MakeActive()
	{
		_active = true;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player" && _active)
		{
			// Clearing the flag first makes repeat entries do nothing until the chain loops back.
			_active = false;
			_nextChekPoint.MakeActive();
			if(_lastInRound)
			{
				_checkpointManager.GoneRound();
			}
		}
	}
}
