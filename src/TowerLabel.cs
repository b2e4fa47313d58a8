/*
 * Positions a label group at a world point and shows only the label matching a 1-based type,
 * placing it below or above that point.
 */
using UnityEngine;

public class TowerLabel : MonoBehaviour {
	public GameObject[] labels;
	public int type;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}

	public void VisibleLabel(Vector3 pos, int type)
	{
		for (int i = 0; i < labels.Length; i++) {
			// Type 3 activates labels[2]; a type of 0 or above labels.Length hides every label.
			if(i==type-1){
				if(pos.y>200){
					labels[i].transform.localPosition = new Vector3(0f,-70f,0f);
				} else {
					labels[i].transform.localPosition = new Vector3(0f,70f,0f);
				}
				labels[i].SetActive(true);
			}
			else
			{
				labels[i].SetActive(false);
			}
		}
		this.transform.position = pos;
	}
}
