/*
 * Gives typed access to the ProductReward table, whose rows carry a mission-reward flag and a
 * RewardRarity value. ProductRewardTable defines the two columns, a Boolean and an Integer tagged
 * with typeof(RewardRarity), and casts m_data entries to ProductReward. The row class reads each
 * column through GetValue and converts it on every read. ProductRewardSchema names the table, both
 * columns and the pr_ row keys. Unlike the other product tables here, this one passes
 * "ProductPack" to the base constructor as its third argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using GameDBLibrary;
using Priravex.BSM;
// disable warnings about unused variables
#pragma warning disable 0219
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming

namespace ZalvaNex
{
	public class ProductReward : RowBase
	{
		private GameDB m_gameDB;

		public ProductReward(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public bool isMissionRewardVal
		{
			get
			{
				// ChangeType converts through IConvertible, so a stored integer 0 becomes false
				// and 1 becomes true, and the strings "True" or "false" parse regardless of case.
				// A null value throws InvalidCastException, because bool cannot hold null.
				return (bool)System.Convert.ChangeType(GetValue(ProductRewardSchema.FieldisMissionReward), typeof(bool));
			}
		}

		public RewardRarity rarityVal
		{
			get
			{
				// This is an unboxing cast, not a conversion. It succeeds only when the stored
				// object is a boxed RewardRarity or a boxed value of exactly its underlying
				// integer type. A boxed integer of another width, or a string, throws
				// InvalidCastException, and null throws NullReferenceException.
				return (RewardRarity)GetValue(ProductRewardSchema.Fieldrarity);
			}
		}
	}

	public class ProductRewardTable : TableBase
	{
		public ProductRewardTable(System.Func<string, RowBase> rowFactory) : base(ProductRewardSchema.TableName, KeyType.Primary, "ProductPack", rowFactory)
		{
			// The rarity field's last argument is the enum type itself rather than a table-name
			// string, matching the cast in rarityVal.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ ProductRewardSchema.FieldisMissionReward,
					new FieldBase(
						ProductRewardSchema.FieldisMissionReward,
						FieldType.Boolean, false, null)
				}
				,
				{ ProductRewardSchema.Fieldrarity,
					new FieldBase(
						ProductRewardSchema.Fieldrarity,
						FieldType.Integer, false, typeof(RewardRarity))
				}
				
			};
		}
		
		public ProductReward GetByKey(string key)
		{
			// Returns null, through as, when the stored entry is not a ProductReward, whereas
			// GetRows throws for such an entry.
			return m_data[key] as ProductReward;
		}
		
		public bool TryGetByKey(string key, out ProductReward row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as ProductReward;
				// False both for a null entry and for an entry of another type.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ProductReward> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (ProductReward)entry.Value);
		}
	}

	public static class ProductRewardSchema
	{
		/// <summary>
		/// The Key strings are the pr_ row keys, and the same strings are also declared in
		/// ProductSchema.
		/// </summary>
		public static string
			TableName = "ProductReward",
			FieldisMissionReward = "isMissionReward",
			Fieldrarity = "rarity",
			Keypr_chestLevel01 = "pr_chestLevel01",
			Keypr_chestLevel02 = "pr_chestLevel02",
			Keypr_chestLevel03 = "pr_chestLevel03",
			Keypr_chestLevel04 = "pr_chestLevel04",
			Keypr_chestLevel05 = "pr_chestLevel05",
			Keypr_chestLevel06 = "pr_chestLevel06",
			Keypr_chestStar01 = "pr_chestStar01",
			Keypr_chestStar02 = "pr_chestStar02",
			Keypr_chestStar03 = "pr_chestStar03",
			Keypr_chestStar04 = "pr_chestStar04",
			Keypr_chestStar05 = "pr_chestStar05",
			Keypr_chestStar06 = "pr_chestStar06",
			Keypr_chestStar07 = "pr_chestStar07",
			Keypr_chestStar08 = "pr_chestStar08",
			Keypr_chestStar09 = "pr_chestStar09",
			Keypr_event_default = "pr_event_default",
			Keypr_facebookLogin = "pr_facebookLogin",
			Keypr_mission_butterfly1 = "pr_mission_butterfly1",
			Keypr_mission_butterfly2 = "pr_mission_butterfly2",
			Keypr_mission_butterfly3 = "pr_mission_butterfly3",
			Keypr_mission_explosive1 = "pr_mission_explosive1",
			Keypr_mission_explosive2 = "pr_mission_explosive2",
			Keypr_mission_explosive3 = "pr_mission_explosive3",
			Keypr_mission_explosive4 = "pr_mission_explosive4",
			Keypr_mission_explosive5 = "pr_mission_explosive5",
			Keypr_mission_gold1 = "pr_mission_gold1",
			Keypr_mission_gold2 = "pr_mission_gold2",
			Keypr_mission_gold3 = "pr_mission_gold3",
			Keypr_mission_lives1 = "pr_mission_lives1",
			Keypr_mission_lives2 = "pr_mission_lives2",
			Keypr_mission_lives3 = "pr_mission_lives3",
			Keypr_rateApp = "pr_rateApp",
			Keypr_recipe_okonomiyaki = "pr_recipe_okonomiyaki",
			Keypr_recipe_sushi = "pr_recipe_sushi",
			Keypr_recipeArtichoke = "pr_recipeArtichoke",
			Keypr_recipeBullabesa = "pr_recipeBullabesa",
			Keypr_recipeCaldoderes = "pr_recipeCaldoderes",
			Keypr_recipeCaprese = "pr_recipeCaprese",
			Keypr_recipeCerdoAgri = "pr_recipeCerdoAgri",
			Keypr_recipeCharSiu = "pr_recipeCharSiu",
			Keypr_recipeChopSuey = "pr_recipeChopSuey",
			Keypr_recipeCompleted = "pr_recipeCompleted",
			Keypr_recipeEmpanada = "pr_recipeEmpanada",
			Keypr_recipeFrijoles = "pr_recipeFrijoles",
			Keypr_recipeGazpacho = "pr_recipeGazpacho",
			Keypr_recipeIceCream = "pr_recipeIceCream",
			Keypr_recipeLasagna = "pr_recipeLasagna",
			Keypr_recipeMacaron = "pr_recipeMacaron",
			Keypr_recipeMagret = "pr_recipeMagret",
			Keypr_recipeMochi = "pr_recipeMochi",
			Keypr_recipePaella = "pr_recipePaella",
			Keypr_recipePandemuerto = "pr_recipePandemuerto",
			Keypr_recipePate = "pr_recipePate",
			Keypr_recipePizza = "pr_recipePizza",
			Keypr_recipeQuiche = "pr_recipeQuiche",
			Keypr_recipeRamen = "pr_recipeRamen",
			Keypr_recipeRatatouille = "pr_recipeRatatouille",
			Keypr_recipeRollito = "pr_recipeRollito",
			Keypr_recipeSanbeiji = "pr_recipeSanbeiji",
			Keypr_recipeSardinas = "pr_recipeSardinas",
			Keypr_recipeSpaghetti = "pr_recipeSpaghetti",
			Keypr_recipeTacos = "pr_recipeTacos",
			Keypr_recipeTalla = "pr_recipeTalla",
			Keypr_recipeTamal = "pr_recipeTamal",
			Keypr_recipeTempura = "pr_recipeTempura",
			Keypr_recipeTiramisu = "pr_recipeTiramisu",
			Keypr_recipeTorrijas = "pr_recipeTorrijas",
			Keypr_recipeTortilla = "pr_recipeTortilla",
			Keypr_recipeYakitori = "pr_recipeYakitori";
	}

}
// ReSharper restore RedundantUsingDirective
// ReSharper restore RedundantNameQualifier
// ReSharper restore InconsistentNaming
#pragma warning restore 0219
