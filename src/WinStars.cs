/*
 * Chains the win-screen star animations by turning on the next star's Animator while this star's
 * index is below the stars stored for the selected level.
 */
using UnityEngine;

public class WinStars : MonoBehaviour {
	public int index;
	public GameObject nextStar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void nextStarAnim()
	{
		if (SelectMapController.isBoss != true && SelectMapController.isEndless != true) {
			if (SelectMapController.isHard == true) {
				// levelSelected is 1-based; with 2 stars earned, star 1 starts star 2, and star 2
				// starts nothing. Star 3 never starts another, and boss or endless modes show no
				// chain at all.
				if(index < SelectMapController.arrStarHard[SelectMapController.levelSelected-1] && index != 3) {
					AudioController.Play("Star");
					nextStar.GetComponent<Animator>().enabled = true;
				}
			} else {
				if(index < SelectMapController.arrStarEasy[SelectMapController.levelSelected-1] && index != 3) {
					AudioController.Play("Star");
					nextStar.GetComponent<Animator>().enabled = true;
				}
			}
		}
	}
}
