using UnityEngine;
using System.Collections.Generic;

public class TowerLabelBuy : MonoBehaviour {
	public GameObject[] arrSelectTower; // mang tuong ung voi so tower chon
	public int type; // so tower
	public GameObject[] arrLocalTower;

	private List<int> listArrSelect = new List<int>();
	// Use this for initialization
	void Start () {
		// Maps hero slot i to a prefab index: i-1 below slot 10, i-2 from 10 on, so slots 0 and 10
		// are not expected to be selected. Example: slots 3 and 11 give prefabs 2 and 9.
		for (int i = 0; i < SelectMapController.arrSelectHeroes.Length; i++) {
			if(SelectMapController.arrSelectHeroes[i] != 0 ) {
				if(i < 10 ) {
					listArrSelect.Add(i-1);
				} else {
					listArrSelect.Add(i-2);
				}
			}
		}
		
		// The n-th selected hero goes to the n-th anchor, so arrLocalTower needs at least as many
		// entries as selected heroes.
		for (int i = 0; i < listArrSelect.Count; i++) {
			GameObject go = Instantiate(arrSelectTower[listArrSelect[i]], arrLocalTower[i].transform.position, arrLocalTower[i].transform.rotation) as GameObject;
			go.transform.parent = this.gameObject.transform;
		}
		switch(type) {
		case 1:break;
		case 2:break;
		case 3:break;
		case 4:break;
		case 5:break;
		default:break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
