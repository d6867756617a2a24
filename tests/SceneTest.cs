using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, empty PlayerPrefs and the game's statics at their start,
/// and lays its objects out as a scene holds them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		PlayerLoop.Reset();
		GlobalConstant.currentLevel = 0;
		GlobalConstant.watchVideo = 1;
		GlobalConstant.isGunStor = false;
		MoreGamesForEnd.number = 0;
		PlayerCombat.lvlfailed = false;
		EnemyWaveSystem.levelComplete = false;
	}

	/// <summary>
	/// An object with one script: its fields are set while the object is inactive, then it wakes.
	/// </summary>
	protected static T Lay<T>(string name, Action<T> setFields = null) where T : Component
	{
		GameObject go = Obj(name, false);
		T component = go.AddComponent<T>();
		setFields?.Invoke(component);
		go.SetActive(true);
		return component;
	}

	protected static GameObject Obj(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	protected static Text[] Texts(int count)
	{
		Text[] texts = new Text[count];
		for (int i = 0; i < count; i++)
		{
			texts[i] = Obj("Text").AddComponent<Text>();
		}
		return texts;
	}

	protected static int Coins
	{
		get { return GameData.Instance.GetCoins(); }
	}

	/// <summary>
	/// The kept billing object of the splash scene, with products p0 to p6.
	/// </summary>
	protected static MyIAPManager LayIAPManager()
	{
		return Lay<MyIAPManager>("MyIAPManager", m => m.products = Array.ConvertAll(new[] { 0, 1, 2, 3, 4, 5, 6 }, i => new PurchaseID_Controller { purchaseID = "p" + i, purchaseableType = ProductType.Consumable }));
	}

	/// <summary>
	/// The video store screen: targets 2, 3, 4, 5 videos paying 10, 20, 30, 40; packs of 100 to 400.
	/// </summary>
	protected static WatchVideoStore LayVideoStore()
	{
		return Lay<WatchVideoStore>("WatchVideoStore", w =>
		{
			w.numberOfvideo = new[] { 2, 3, 4, 5 };
			w.reward = new[] { 10, 20, 30, 40, 100, 200, 300, 400 };
			w.watchvideoCount = Texts(4);
			w.TotalWatchVideoText = Texts(4);
			w.rewardText = Texts(8);
			w.money = Texts(1)[0];
			w.videoStore = Obj("VideoStore", false);
			w.mainPannel = Obj("MainPannel");
			w.erroPanel = Obj("ErrorPanel", false);
			w.gunStore = Obj("GunStore", false);
		});
	}

	/// <summary>
	/// The gun shop with its billing object: guns priced 0, 500 and 1000.
	/// </summary>
	protected static Store LayStore()
	{
		LayIAPManager();
		return Lay<Store>("Store", s =>
		{
			s.Items = new[] { Obj("Gun0"), Obj("Gun1"), Obj("Gun2") };
			s.ItemName = new[] { "Pistol", "Rifle", "Shotgun" };
			s.price = new[] { 0, 500, 1000 };
			s.sprit_Detail = new Sprite[3];
			s.errorPannel = Obj("Error", false);
			s.buyButton = Obj("Buy");
			s.selectButton = Obj("Select");
			s.pricePannel = Obj("Price");
			s.totalCoins = Texts(1)[0];
			s.priceText = Texts(1)[0];
			s.weaponMenu = Obj("WeaponMenu");
			s.MainControl = Obj("MainControl", false);
			s.item_name = Texts(1)[0];
			s.ammo = Texts(1)[0];
			s.imageDetail = Obj("Detail").AddComponent<Image>();
			s.WatchVideoPannel = Obj("WatchVideo", false);
			s.gunStor = Obj("GunStore");
			s.levelSelection = Obj("LevelSelection", false);
		});
	}

	/// <summary>
	/// Serves the list server's replacement (stubs/server) on 127.0.0.1 at a free port.
	/// </summary>
	protected sealed class ListServer : IDisposable
	{
		private HttpListener listener = new HttpListener();

		public string Url;

		public ListServer()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			listener.Prefixes.Add(Url);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string path = Path.Combine(AppContext.BaseDirectory, "server", Path.GetFileName(context.Request.Url.AbsolutePath));
				if (File.Exists(path))
				{
					context.Response.OutputStream.Write(File.ReadAllBytes(path));
				}
				else
				{
					context.Response.StatusCode = 404;
				}
				context.Response.Close();
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}
}
