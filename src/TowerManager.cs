/*
 * Handles taps during play and spends or checks gold through the static GamePlayManager.golds. A
 * tap on a Build slot opens the buy label, and a following BuyTowerN call spawns a tower there. A
 * tap on a Tower fills and opens the UpgradePanel. Props and Enemy taps set a static target that
 * Update marks with an icon. The tap handler runs the buy-label check before the tower check, so
 * one tap can both close the buy label and open the upgrade panel.
 */
using UnityEngine;

public class TowerManager : MonoBehaviour {
	/// <summary>
	/// Static and true while the buy label is open; Awake resets it on each scene load.
	/// </summary>
	public static bool isBuy;
	/// <summary>
	/// Set only by a Build tap; every BuyTowerN reads it, so none may run before a Build slot has
	/// been tapped.
	/// </summary>
	private GameObject posBuy; // diem dau tien de xay tower
	public GameObject buyLabel; // nhan boi tien
	public GameObject[] towers; // mang cac tower
	public GameObject updatePanel; // bang nang cap
	private GameObject towerPick; 
	/// <summary>
	/// Number of nonzero entries in SelectMapController.arrSelectHeroes, passed to TowerLabel as
	/// its 1-based type so the label sized for that many heroes is shown.
	/// </summary>
	private int countHeroes;

	/// <summary>
	/// Static, so other scripts can read the chosen target; Update follows it with _targetIcon.
	/// </summary>
	public static GameObject _target;
	public static bool isTarget;
	public GameObject _targetIcon;
	// Use this for initialization
	void Awake(){
		countHeroes = 0;
		for (int i = 0; i < SelectMapController.arrSelectHeroes.Length; i++) {
			if(SelectMapController.arrSelectHeroes[i] != 0 ) {
				countHeroes++;
			}
		}
		isBuy = false;
	}
	
	#region EVENT FUNCTION

	void OnEnable(){
		EasyTouch.On_SimpleTap += OnSimpleTap;
	}
	
	void OnDisable(){
		EasyTouch.On_SimpleTap -= OnSimpleTap;
	}

	void OnSimpleTap(Gesture gesture){

		// Props and Enemy taps only become targets while the upgrade panel is hidden and no
		// purchase is pending.
		if((gesture.pickedObject!=null)&&(gesture.pickedObject.CompareTag("Props"))
		   &&(!updatePanel.GetComponent<UpgradePanel>().isShow)&&!isBuy) {
			isTarget = true;
			_target = gesture.pickedObject;
		}
		if((gesture.pickedObject!=null)&&(gesture.pickedObject.CompareTag("Enemy"))
		   &&(!updatePanel.GetComponent<UpgradePanel>().isShow)&&!isBuy) {
			isTarget = true;
			_target = gesture.pickedObject;
		}
		// A background tap clears _target so Update parks the icon off screen, but isTarget keeps
		// its value.
		if((gesture.pickedObject!=null)&&(gesture.pickedObject.CompareTag("BG"))) {
			_target = null;
			AudioController.Play("Targert");
		}

		if(gesture.pickedObject!=null)
		{
			// While buying, any picked object closes the buy label: the slot highlight is hidden
			// and the label is moved off screen at x -1800.
			if(isBuy)
			{
				
				posBuy.GetComponent<MeshRenderer>().enabled =false;
				buyLabel.transform.position = new Vector3(-1800,0,1);
				isBuy = false;
			}else if((gesture.pickedObject.CompareTag("Build"))
			         &&(!updatePanel.GetComponent<UpgradePanel>().isShow))
			{
				AudioController.Play("ButtonTouchOn");
				posBuy = gesture.pickedObject;
				gesture.pickedObject.GetComponent<MeshRenderer>().enabled=true;
				isBuy = true;
				// Shows the label at the slot and stores the slot in posBuy for the BuyTowerN
				// calls.
				buyLabel.GetComponent<TowerLabel>().VisibleLabel(posBuy.transform.position,countHeroes);
			}
			// isBuy was cleared above if a purchase was pending, so tapping a tower then still
			// opens its panel.
			if(gesture.pickedObject.CompareTag("Tower") && (!isBuy))
			{
				towerPick = gesture.pickedObject;
				AudioController.Play("ButtonTouchOn");
				// Skins 0 and 1 can still upgrade; currentSkin 2 or higher is shown as maxed with
				// only a sell price.
				if(towerPick.GetComponent<Tower>().currentSkin < 2)
				{
					// The panel's sprite scale tracks attack range, 150 being scale 1: a range of
					// 300 gives scale 2.
					updatePanel.GetComponent<tk2dSprite>().scale = new Vector3(towerPick.GetComponent<Tower>().atkRange/150,towerPick.GetComponent<Tower>().atkRange/150,towerPick.GetComponent<Tower>().atkRange/150);
					// The upgrade price comes from arrHeroes at the tower's type and the next
					// skin; for currentSkin 0 that is index 1.
					if(towerPick.GetComponent<Tower>().type != 10)
					{
						// float.Parse throws if the price text from CSVReader is not a number.
						updatePanel.GetComponent<UpgradePanel>().priceUpgrade = float.Parse(CSVReader.getPriceHero(towerPick.GetComponent<Tower>().arrHeroes[towerPick.GetComponent<Tower>().type][towerPick.GetComponent<Tower>().currentSkin+1]));
						updatePanel.GetComponent<UpgradePanel>().priceSell = towerPick.GetComponent<Tower>().sellPrice;
						updatePanel.GetComponent<UpgradePanel>().isMax = false;
					} else {
						// Type 10 towers take their upgrade price from arrHeroes[8][0].
						updatePanel.GetComponent<UpgradePanel>().priceUpgrade = float.Parse(CSVReader.getPriceHero(towerPick.GetComponent<Tower>().arrHeroes[8][0]));
						updatePanel.GetComponent<UpgradePanel>().priceSell = towerPick.GetComponent<Tower>().sellPrice;
						updatePanel.GetComponent<UpgradePanel>().isMax = false;
					}
				} else {
					updatePanel.GetComponent<UpgradePanel>().priceSell = towerPick.GetComponent<Tower>().sellPrice;
					updatePanel.GetComponent<tk2dSprite>().scale = new Vector3(gesture.pickedObject.GetComponent<Tower>().atkRange/150,gesture.pickedObject.GetComponent<Tower>().atkRange/150,gesture.pickedObject.GetComponent<Tower>().atkRange/150);
					updatePanel.GetComponent<UpgradePanel>().isMax = true;
				}
				
				// The panel follows the tower, and target tells UpgradePanel which Tower to
				// upgrade or sell.
				updatePanel.transform.position = towerPick.transform.position;
				updatePanel.GetComponent<UpgradePanel>().target = towerPick;
				updatePanel.GetComponent<UpgradePanel>().isShow = true;
			}else 
			{
				// Any other picked object hides the panel by clearing isShow and moving it off
				// screen.
				updatePanel.GetComponent<UpgradePanel>().isShow = false;
				updatePanel.transform.position = new Vector3(-1800,100,0);
			}
		}
	}
	#endregion
	#region OTHER FUNCTION
	/// <summary>
	/// Each BuyTowerN spends gold only if the tower's firstPrice is at most golds, so exact gold is
	/// enough. It spawns the prefab a set distance below the slot, and neither isBuy nor the label
	/// changes until the next tap.
	/// </summary>
	public void BuyTower1()
	{
		if (towers [0].GetComponent<Tower> ().firstPrice <= GamePlayManager.golds) {
			AudioController.Play("HeroBuild");
			// The tower spawns 20 below the slot, and its depth is the prefab z plus the new y
			// over 250: a slot at y 270 gives y 250 and z one more than the prefab's.
			Instantiate (towers [0], new Vector3 (posBuy.transform.position.x, posBuy.transform.position.y - 20, towers [0].transform.position.z + (posBuy.transform.position.y - 20) / 250), towers [0].transform.rotation);
			GamePlayManager.golds -= towers [0].GetComponent<Tower> ().firstPrice;
		}
		

	}
	/// <summary>
	/// Same as BuyTower1 except that gold is taken before spawning and the offset is 30; the later
	/// methods differ only in prefab index and offset.
	/// </summary>
	public void BuyTower2()
	{
		if(towers[1].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[1].GetComponent<Tower>().firstPrice; 
			Instantiate(towers[1],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-30,towers[1].transform.position.z + (posBuy.transform.position.y-30)/250),towers[1].transform.rotation);
		}
	}
	public void BuyTower3()
	{
		if(towers[2].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[2].GetComponent<Tower>().firstPrice;
			Instantiate(towers[2],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-30,towers[2].transform.position.z+ (posBuy.transform.position.y-30)/250),towers[2].transform.rotation);
		}
	}
	public void BuyTower4()
	{
		if(towers[3].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[3].GetComponent<Tower>().firstPrice;
			Instantiate(towers[3],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-13,towers[3].transform.position.z+ (posBuy.transform.position.y-13)/250),towers[3].transform.rotation);
		}
	}
	public void BuyTower5()
	{
		if(towers[4].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[4].GetComponent<Tower>().firstPrice;
			Instantiate(towers[4],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-30,towers[4].transform.position.z+ (posBuy.transform.position.y-30)/250),towers[4].transform.rotation);
		}
	}
	public void BuyTower6()
	{
		if(towers[5].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[5].GetComponent<Tower>().firstPrice;
			Instantiate(towers[5],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-2,towers[5].transform.position.z+ (posBuy.transform.position.y-2)/250),towers[5].transform.rotation);
		}
	}
	public void BuyTower7()
	{
		if(towers[6].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[6].GetComponent<Tower>().firstPrice;
			Instantiate(towers[6],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-32,towers[6].transform.position.z+ (posBuy.transform.position.y-32)/250),towers[6].transform.rotation);
		}
	}
	public void BuyTower8()
	{
		if(towers[7].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[7].GetComponent<Tower>().firstPrice;
			Instantiate(towers[7],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-30,towers[7].transform.position.z+ (posBuy.transform.position.y-30)/250),towers[7].transform.rotation);
		}
	}
	public void BuyTower9()
	{
		if(towers[8].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[8].GetComponent<Tower>().firstPrice;
			Instantiate(towers[8],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-22,towers[8].transform.position.z+ (posBuy.transform.position.y-22)/250),towers[8].transform.rotation);
		}
	}
	/// <summary>
	/// Uses towers[9]; no BuyTower10 is defined.
	/// </summary>
	public void BuyTower11()
	{
		if(towers[9].GetComponent<Tower>().firstPrice
		   <=GamePlayManager.golds)
		{
			AudioController.Play("HeroBuild");
			GamePlayManager.golds -= towers[9].GetComponent<Tower>().firstPrice;
			Instantiate(towers[9],new Vector3(posBuy.transform.position.x,posBuy.transform.position.y-22,towers[9].transform.position.z+ (posBuy.transform.position.y-22)/250),towers[9].transform.rotation);
			
		}
	}
	#endregion
	// Update is called once per frame
	void Update () {
		// With no target the icon is parked off screen at x -1000 instead of being hidden.
		if (_target != null) {
			_targetIcon.transform.position = _target.transform.position;
		} else {
			_targetIcon.transform.position = new Vector3(-1000,0,0);
		}
	}
}
