using UnityEngine;
using TMPro;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Texts by key: each LocalizationKey row holds one text per language code ("en", "es" ...).
	/// The language is the player's setting, else the default; a text missing in it falls back to
	/// the default language, then to the key itself. A language picked in the language list becomes
	/// the player's setting, saved at once, so the screens redraw their texts in it.
	/// </summary>
	public class LocalizationManagerImpl : Manager
	{
		public const string DEFAULT_LANGUAGE = "en";

		public static LocalizationManagerImpl instance { get { return Singleton<LocalizationManagerImpl>.instance; } }

		protected ZalvaNex.LocalizationKeyTable keys;

		protected override void LoadData()
		{
			ZalvaNex.GameDB gameDB = Singleton<TelleFen.DataManagerImpl>.instance.gameDB;
			keys = gameDB != null ? gameDB.LocalizationKeyTable : null;
		}

		protected override void BindEvents()
		{
			base.BindEvents();
			Priravex.Common.UI.LanguageUIController.OnSelectLanguage += HandleOnSelectLanguage;
		}

		protected override void UnBindEvents()
		{
			Priravex.Common.UI.LanguageUIController.OnSelectLanguage -= HandleOnSelectLanguage;
			base.UnBindEvents();
		}

		protected void HandleOnSelectLanguage(string language)
		{
			PlayerSettingsData settings = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSettings();
			if (settings != null && !string.IsNullOrEmpty(language))
			{
				settings.language = language;
				Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData();
			}
		}

		protected string GetLanguage()
		{
			PlayerSettingsData settings = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerSettings();
			return settings != null && !string.IsNullOrEmpty(settings.language) ? settings.language : DEFAULT_LANGUAGE;
		}

		public string GetTextValueByKey(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return string.Empty;
			}

			ZalvaNex.LocalizationKey row;
			if (keys == null || !keys.TryGetByKey(key, out row))
			{
				Debug.LogWarning("[" + GetType().Name + "] No text for key: " + key);
				return key;
			}

			string text = row.GetValue(GetLanguage()) as string;
			if (string.IsNullOrEmpty(text))
			{
				text = row.GetValue(DEFAULT_LANGUAGE) as string;
			}
			return string.IsNullOrEmpty(text) ? key : text;
		}

		/// <summary>
		/// The key's text with {0}, {1} ... replaced by args.
		/// </summary>
		public string GetFormatedTextKey(string key, params string[] args)
		{
			string text = GetTextValueByKey(key);
			return args != null && args.Length > 0 ? string.Format(text, args) : text;
		}

		public void ChangeTextValueByKey(string key, string[] args, TMP_Text textComponent)
		{
			if (textComponent != null)
			{
				textComponent.text = GetFormatedTextKey(key, args);
			}
		}
	}
}
