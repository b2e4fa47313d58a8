/*
 * Drives the upgrade and sell buttons for the tower that TowerManager stores in target. Each frame
 * it refreshes the price texts and the upgrade sprite, and it moves the buttons so they stay on
 * screen near the top and bottom. Upgrade and Sell move the panel off screen and clear isShow 0.2
 * seconds later.
 */
using UnityEngine;

public class UpgradePanel : MonoBehaviour {
	public GameObject btnUpgrade, btnSell;
	public tk2dTextMesh priceUpgradeTxt, priceSellTxt;
	/// <summary>
	/// TowerManager sets these before showing the panel; only whole gold values are spent or
	/// refunded.
	/// </summary>
	public float priceUpgrade, priceSell;
	public bool isShow;
	public GameObject target;
	public bool isMax;
	
	// Use this for initialization
	void Start () {
		isShow = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// A maxed tower shows no upgrade price, and the upgrade button's collider is turned off so
		// it cannot be tapped.
		if(isMax) {
			priceUpgradeTxt.text = string.Empty;
			priceSellTxt.text = priceSell + string.Empty;
			btnUpgrade.GetComponent<tk2dSprite>().SetSprite("ui_build_max");
			btnUpgrade.GetComponent<BoxCollider2D>().enabled = false;
		} else {
			btnUpgrade.GetComponent<BoxCollider2D>().enabled = true;
			priceUpgradeTxt.text = priceUpgrade+string.Empty; 
			priceSellTxt.text = priceSell+string.Empty; 
			// The price is truncated here but not in Upgrade, so a price of 99.5 with 99 gold
			// shows the active sprite while Upgrade refuses the purchase.
			if(GamePlayManager.golds >= (int)priceUpgrade)
			{
				btnUpgrade.GetComponent<tk2dSprite>().SetSprite("ui_build_lvlupbutton");
			}
			else
			{
				btnUpgrade.GetComponent<tk2dSprite>().SetSprite("ui_build_lvlupcannot");
			}
		}
		// Below y -170 the sell button moves to the right side, and above y 170 the upgrade button
		// moves to the left.
		if(transform.position.y < -170)
			btnSell.transform.localPosition = new Vector3(105,0,-25.9f);
		else
			btnSell.transform.localPosition = new Vector3(0,-103,-25.9f);
		if(transform.position.y > 170)
			btnUpgrade.transform.localPosition = new Vector3(-105,0,-18.2f);
		else
			btnUpgrade.transform.localPosition = new Vector3(0,103,-18.2f);

	}
	
	#region OTHER FUNCTION
	public void Upgrade()
	{
		// The panel leaves at once, whether or not the upgrade is paid for.
		transform.position = new Vector3(-1800,100,0);
		if(priceUpgrade <=GamePlayManager.golds)
		{
			AudioController.Play("HeroUp");
			GamePlayManager.golds-=(int)priceUpgrade; 
			target.GetComponent<Tower>().UpgradeTower();
		} else {
			AudioController.Play("ButtonCommon");
		}
		// isShow stays true for 0.2 seconds, so TowerManager taps in that window still act as
		// though the panel is open.
		Invoke("HideShow",0.2f);
	}
	private void HideShow()
	{
		isShow = false;
	}
	public void Sell()
	{
		transform.position = new Vector3(-1800,100,0);
		AudioController.Play("HeroSell");
		// The sell price is truncated to whole gold before it is refunded.
		GamePlayManager.golds+=(int)priceSell; 
		target.GetComponent<Tower>().DestroyThis();
		Invoke("HideShow",0.2f);
	}
	#endregion
}
