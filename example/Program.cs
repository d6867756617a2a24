// The start. In Unity the game begins by loading its first scene, the splash; here this program does
// the engine's part: it lays out the splash scene's objects with the values that the scene holds,
// runs frames until the splash loads scene 1, and prints what the splash stored and kept.
// Its argument is the address of the list server, such as http://127.0.0.1:8000/ (README).
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public static class Program
{
	public static int Main(string[] args)
	{
		string server = args.Length > 0 ? args[0] : "http://127.0.0.1:8000/";
		GetSplashLink.mainServerUrl = server + "splash.xml";
		Lovin.sdkKey = "example-sdk-key";
		Lay<SceneSwitch>("SceneSwitch", s => { s.time = 3; s.scene = 1; });
		Lay<GetSplashLink>("GetSplashLink", null);
		Lay<Rating>("Rating", r => r.serverUrl = server + "rating.xml");
		Lay<Lovin>("Lovin", null);
		Lay<Data>("Data", null);
		Lay<MyIAPManager>("MyIAPManager", m => m.products = new[]
		{
			Product("coins_100", ProductType.Consumable), Product("coins_200", ProductType.Consumable),
			Product("all_characters", ProductType.NonConsumable), Product("coins_pack_4", ProductType.Consumable),
			Product("coins_pack_5", ProductType.Consumable), Product("coins_pack_6", ProductType.Consumable),
			Product("unlock_all", ProductType.NonConsumable)
		});
		for (int frame = 0; frame < 600 && Application.loadedLevel != 1; frame++)
		{
			PlayerLoop.Step(1f / 30f);
		}
		Console.WriteLine("Scene " + Application.loadedLevel + " loaded after " + Time.time.ToString("0.0") + " s");
		foreach (string key in new[] { "CanshowCustomPopup", "Game1Url", "Game2Url", "Game3Url", "Game4Url", "Game5Url", "Game6Url", "Game7Url", "Image1Url", "Image2Url", "Image3Url", "Image4Url", "Image5Url", "Image6Url", "Image7Url", "CanRate" })
		{
			Console.WriteLine(key + " = " + PlayerPrefs.GetString(key));
		}
		foreach (string name in new[] { "SceneSwitch", "GetSplashLink", "Rating", "Lovin", "Data", "MyIAPManager" })
		{
			Console.WriteLine(name + (GameObject.Find(name) ? " kept" : " gone"));
		}
		return Application.loadedLevel == 1 ? 0 : 1;
	}

	/// <summary>
	/// An object as a scene holds it: its fields are set while it is inactive, then it wakes.
	/// </summary>
	private static void Lay<T>(string name, Action<T> setFields) where T : Component
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		T component = go.AddComponent<T>();
		setFields?.Invoke(component);
		go.SetActive(true);
	}

	private static PurchaseID_Controller Product(string id, ProductType type)
	{
		return new PurchaseID_Controller { purchaseID = id, purchaseableType = type };
	}
}
