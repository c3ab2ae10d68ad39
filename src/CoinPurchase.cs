using UnityEngine;
using Prime31;

/// <summary>
/// The coin shop: five coin packs, the store skus 4 to 8, each with its price text, and a close
/// button.
/// </summary>
public class CoinPurchase : MonoBehaviour {

	public GUITexture[] Packs;
	public TextMesh[] Prices;
	public GUITexture Close;

	/// <summary>
	/// Prices stay as they are until the store inventory has answered.
	/// </summary>
	public void SetBuyCosts()
	{
		if(IntegerInAppManager.storeProducts == null)
			return;
		foreach(GoogleSkuInfo sku in IntegerInAppManager.storeProducts)
		{
			for(int i=0;i<5;i++)
			{
				if(sku.productId == IntegerInApps.Instance.allSkus[i+4])
					Prices[i].text = sku.price;
			}
		}
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 pos = Input.mousePosition;
			for(int i=0;i<5;i++)
			{
				if(Packs[i].GetScreenRect().Contains(pos))
					GoogleIAB.purchaseProduct(IntegerInApps.Instance.allSkus[i+4]);
			}
			if(Close.GetScreenRect().Contains(pos))
				MenuBtns.Mee.OnShopDisable();
		}
	}
}
