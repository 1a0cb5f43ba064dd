/*
 * Tells an entering collider tagged Bot that it has finished a lap.
 */
using UnityEngine;

public class BotCheckpoint : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Bot" )
		{
			col.GetComponent<BotControlle>().GoneRound();
		}
	}
}
