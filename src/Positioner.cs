/*
 * Counts taps on its object; SumUp saves the count and any higher best.
 */
using UnityEngine;

public class Positioner : MonoBehaviour {

	public int pain;

	void OnMouseDown () {
		pain++;
	}

	public void SumUp () {
		PlayerPrefs.SetInt("Pain", pain);
		if (pain > PlayerPrefs.GetInt("BestPain"))
			PlayerPrefs.SetInt("BestPain", pain);
	}
}
