/*
 * Clears every stored PlayerPrefs key through the component's context menu.
 */
using UnityEngine;

public class Reset : MonoBehaviour {
	public Reset() {
	}

	private void Start() {
	}

	private void Update() {
	}

	[ContextMenu("Delete")]
	public void Delete() {
		PlayerPrefs.DeleteAll();
		// Writes the deletion to disk right away.
		PlayerPrefs.Save();
	}
}
