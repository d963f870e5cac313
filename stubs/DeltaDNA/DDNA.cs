// Stand-in for the deltaDNA analytics SDK: keeps the recorded events for the game to read back and logs them, sends nothing; engagements answer nothing.
// Its user id is made once per install and kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeltaDNA
{
	public class Singleton<T> where T : class, new()
	{
		static T instance;
		public static T Instance { get { return instance ?? (instance = new T()); } }
	}

	public class DDNA : Singleton<DDNA>
	{
		public readonly List<GameEvent> RecordedEvents = new List<GameEvent>();
		public string ClientVersion { get; set; }
		public string UserID
		{
			get
			{
				if (!UnityEngine.PlayerPrefs.HasKey("DDSDK_USER_ID")) UnityEngine.PlayerPrefs.SetString("DDSDK_USER_ID", Guid.NewGuid().ToString());
				return UnityEngine.PlayerPrefs.GetString("DDSDK_USER_ID");
			}
		}
		/// <summary>
		/// A fixed value in this stub; the deltaDNA SDK reports the platform the game actually runs
		/// on.
		/// </summary>
		public string Platform { get { return "PC_CLIENT"; } }
		public AndroidNotifications AndroidNotifications { get; } = new AndroidNotifications();

		public void StartSDK() { }
		public void RecordEvent(GameEvent gameEvent)
		{
			RecordedEvents.Add(gameEvent);
			UnityEngine.Debug.Log("[DeltaDNA] " + gameEvent.Name + " " + string.Join(", ", gameEvent.Parameters.Select(p => p.Key + "=" + p.Value)));
		}
		/// <summary>
		/// The callback runs at once, before this method returns, with null; the deltaDNA SDK calls
		/// back only after its engagement request completes.
		/// </summary>
		public void RequestEngagement(Engagement engagement, Action<Dictionary<string, object>> callback) { callback?.Invoke(null); }
	}

	public class AndroidNotifications
	{
		public void RegisterForPushNotifications() { }
	}

	public class Params
	{
		public readonly Dictionary<string, object> Parameters = new Dictionary<string, object>();

		public Params AddParam(string key, object value)
		{
			Parameters[key] = value;
			return this;
		}
	}

	public class GameEvent : Params
	{
		public string Name { get; }
		public GameEvent(string name) { Name = name; }
	}

	public class Engagement : Params
	{
		public Engagement(string decisionPoint) { }
	}

	public class Product : Params
	{
		static readonly string[] NoMinorUnit = { "BIF", "CLP", "DJF", "GNF", "ISK", "JPY", "KMF", "KRW", "PYG", "RWF", "UGX", "UYI", "VND", "VUV", "XAF", "XOF", "XPF" };
		static readonly string[] ThreeMinorUnits = { "BHD", "IQD", "JOD", "KWD", "LYD", "OMR", "TND" };

		List<object> List(string key)
		{
			if (!Parameters.ContainsKey(key)) Parameters[key] = new List<object>();
			return (List<object>)Parameters[key];
		}

		public Product AddItem(string name, string type, int amount)
		{
			List("items").Add(new Dictionary<string, object> { { "item", new Dictionary<string, object> { { "itemName", name }, { "itemType", type }, { "itemAmount", amount } } } });
			return this;
		}

		public Product AddVirtualCurrency(string name, string type, long amount)
		{
			List("virtualCurrencies").Add(new Dictionary<string, object> { { "virtualCurrency", new Dictionary<string, object> { { "virtualCurrencyName", name }, { "virtualCurrencyType", type }, { "virtualCurrencyAmount", amount } } } });
			return this;
		}

		public Product SetRealCurrency(string type, int amount)
		{
			Parameters["realCurrency"] = new Dictionary<string, object> { { "realCurrencyType", type }, { "realCurrencyAmount", amount } };
			return this;
		}

		/// Converts a price to the currency's smallest unit (ISO 4217 minor units), e.g. 1.99 EUR gives 199.
		public static int ConvertCurrency(string code, decimal value)
		{
			int digits = Array.IndexOf(NoMinorUnit, code) >= 0 ? 0 : Array.IndexOf(ThreeMinorUnits, code) >= 0 ? 3 : 2;
			return decimal.ToInt32(decimal.Round(value * (decimal)Math.Pow(10, digits), MidpointRounding.AwayFromZero));
		}
	}
}
