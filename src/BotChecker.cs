/*
 * Holds each car still until Begin raises the static StartGame event; every live instance
 * subscribes in Start and unsubscribes in OnDestroy.
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
public class BotChecker : MonoBehaviour {


	public delegate void startGame ();
	public static event startGame StartGame;


	CarController _controle;
	float _maxSpeed;
	// Use this for initialization
	void Start () {
		_controle = GetComponent <CarController>();
		_controle.canRide = false;

		StartGame += StartPlaying;
	}

	void StartPlaying()
	{
		
		_controle.canRide = true;
	}

	void OnDestroy()
	{
		StartGame -= StartPlaying;
	}

	public static void Begin()
	{
		// Begin does nothing when no instance is subscribed.
		if (StartGame != null)
			StartGame();
	}
}
