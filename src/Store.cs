/*
 * Runs the gun store: index picks which of Items is shown, and the parallel arrays ItemName, price
 * and sprit_Detail supply its name, cost and picture. GameData's purchased list decides whether
 * the buy button with its price or the select button appears, and Buy deducts coins and appends
 * the index to that saved list. Update rewrites the coins, name and ammo text every frame, and the
 * remaining buttons switch panels or start an in-app purchase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour
{
	public GameObject[] Items;

	public string[] ItemName;

	public int[] price;

	public Sprite[] sprit_Detail;

	private int index;

	public GameObject BtnNext;

	public GameObject BtnPrevious;

	public GameObject errorPannel;

	public GameObject buyButton;

	public GameObject selectButton;

	public GameObject pricePannel;

	public Text totalCoins;

	public Text priceText;

	public GameObject weaponMenu;

	public GameObject MainControl;

	public int[] purchasedItemList;

	public Text item_name;

	public Text ammo;

	public Image imageDetail;

	public GameObject WatchVideoPannel;

	public GameObject gunStor;

	public GameObject levelSelection;

	private MyIAPManager inAppScript;

	public float frontGunrange = 10f;

	public List<int> purcaseItemindexList = new List<int>();

	private void Start()
	{
		index = GameData.Instance.GetCurrentGunIndex();
		// Name and sprite start at entry 0; a saved gun that is owned is shown below, and Update
		// corrects the name on the next frame.
		item_name.text = ItemName[0];
		imageDetail.sprite = sprit_Detail[0];
		GlobalConstant.isbuyItem = false;
		purcaseItemindexList = GameData.Instance.GetPurchaseItemList().ToList();
		totalCoins.text = GameData.Instance.GetCoins() + string.Empty;
		purchasedItemList = GameData.Instance.GetPurchaseItemList();
		// When the saved gun was not bought, SelectedGun(0) shows gun 0 and also saves 0 as the
		// current gun.
		if (Array.IndexOf(purchasedItemList, index) == -1)
		{
			SelectedGun(0);
		}
		else
		{
			SelectedGun(index);
			buyButton.SetActive(false);
			pricePannel.SetActive(false);
			selectButton.SetActive(true);
		}
		// GameObject.Find returns null if no active object has this name, which would leave
		// UnlockAll without a manager.
		inAppScript = GameObject.Find("MyIAPManager").GetComponent<MyIAPManager>();
	}

	public void SelectedGun(int gunItem)
	{
		index = gunItem;
		// The index is saved before it is clamped: with 7 items, SelectedGun(9) stores 9, sets
		// index to 6 and returns without changing the display.
		GameData.Instance.SetCurrentGunIndex(index);
		if (index > Items.Length - 1)
		{
			index = Items.Length - 1;
			return;
		}
		imageDetail.sprite = sprit_Detail[index];
		for (int i = 0; i <= Items.Length - 1; i++)
		{
			Items[i].SetActive(false);
		}
		Items[index].SetActive(true);
		purchasedItemList = GameData.Instance.GetPurchaseItemList();
		if (Array.IndexOf(purchasedItemList, index) == -1)
		{
			buyButton.SetActive(true);
			pricePannel.SetActive(true);
			priceText.text = price[index] + string.Empty;
			selectButton.SetActive(false);
		}
		else
		{
			buyButton.SetActive(false);
			pricePannel.SetActive(false);
			selectButton.SetActive(true);
		}
	}

	private void Update()
	{
		totalCoins.text = GameData.Instance.GetCoins() + string.Empty;
		print(ItemName[index]);
		item_name.text = ItemName[index];
		ammo.text = GlobalConstant.ammoCount + string.Empty;
		print(index);
	}

	public void Buy()
	{
		// Equal price and coins are enough: 500 coins buys a 500-coin gun and leaves 0.
		if (price[index] > GameData.Instance.GetCoins())
		{
			errorPannel.SetActive(true);
			return;
		}
		GameData.Instance.SetCoins(GameData.Instance.GetCoins() - price[index]);
		buyButton.SetActive(false);
		pricePannel.SetActive(false);
		GameData.Instance.SetGuns(index);
		selectButton.SetActive(true);
		// The list is reloaded from GameData before appending, so purchases saved since Start are
		// kept.
		purcaseItemindexList = GameData.Instance.GetPurchaseItemList().ToList();
		purcaseItemindexList.Add(index);
		GameData.Instance.SetPurchasedItemList(purcaseItemindexList.ToArray());
		GlobalConstant.isbuyItem = true;
		purchasedItemList = GameData.Instance.GetPurchaseItemList();
	}

	public void CancelBtn()
	{
		errorPannel.SetActive(false);
	}

	public void WatchVideo()
	{
		WatchVideoPannel.SetActive(true);
		GlobalConstant.isGunStor = true;
		gunStor.SetActive(false);
	}

	public void Close()
	{
		weaponMenu.SetActive(false);
		MainControl.SetActive(true);
	}

	public void SelectBtn()
	{
		weaponMenu.SetActive(false);
		levelSelection.SetActive(true);
	}

	public void ResetItem()
	{
		purchasedItemList = GameData.Instance.GetPurchaseItemList();
		// When the current index is not owned, the view falls back to gun 0.
		if (Array.IndexOf(purchasedItemList, index) == -1)
		{
			SelectedGun(0);
		}
		else
		{
			buyButton.SetActive(false);
			pricePannel.SetActive(false);
			selectButton.SetActive(true);
		}
	}

	public void UnlockAll()
	{
		// Requests entry 6 of purchaseIDController with 0 coins, unlike the coin packs in
		// WatchVideoStore.
		inAppScript.BuyProductID(MyIAPManager.purchaseIDController[6].purchaseID, 0);
	}
}
