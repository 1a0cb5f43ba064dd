using UnityEngine;
using UnityEngine.UI;

public class LevelCompliter : MonoBehaviour {


	[SerializeField]
	Text _resultView;

	bool _finished = false;

	public void FinishLevel()
	{
		Finish("You win");
	}

	public void FinishLevelBot(string name)
	{
		Finish(name + " wins");
	}

	/// <summary>
	/// The first to finish wins; later finishes leave the result as it is.
	/// </summary>
	void Finish(string result)
	{
		if(!_finished)
		{
			_finished = true;
			_resultView.text = result;
		}
	}
}
