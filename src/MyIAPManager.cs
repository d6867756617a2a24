using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Sells the products set in the Inspector through Unity IAP. Lives on a kept object named
/// MyIAPManager; a completed purchase adds the coins asked for, or unlocks all when they are 0.
/// </summary>
public class MyIAPManager : MonoBehaviour, IStoreListener
{
	public PurchaseID_Controller[] products;

	/// <summary>
	/// The products, indexed by the shop buttons: 0 to 3 coin packs (2 also all characters), 6 unlock
	/// all.
	/// </summary>
	public static PurchaseID_Controller[] purchaseIDController;

	private IStoreController storeController;

	private int coinsToAdd;

	private void Awake()
	{
		purchaseIDController = products;
	}

	private void Start()
	{
		DontDestroyOnLoad(gameObject);
		ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		foreach (PurchaseID_Controller product in products)
		{
			builder.AddProduct(product.purchaseID, product.purchaseableType);
		}
		UnityPurchasing.Initialize(this, builder);
	}

	public void BuyProductID(string productId, int coins)
	{
		Product product = storeController == null ? null : storeController.products.WithID(productId);
		if (product == null)
		{
			Debug.Log("BuyProductID: " + productId + " is not available");
			return;
		}
		coinsToAdd = coins;
		storeController.InitiatePurchase(product);
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		storeController = controller;
	}

	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("Purchasing failed to initialize: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		if (coinsToAdd > 0)
		{
			Data.CoinsAddition(coinsToAdd);
		}
		else
		{
			Data.UnlockAllPurchased();
		}
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log("Purchase of " + product.definition.id + " failed: " + failureReason);
	}
}
