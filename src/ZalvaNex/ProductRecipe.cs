/*
 * Maps the ProductRecipe table's single recipeId column to typed access, with a row class that
 * turns the stored key into a Recipe. ProductRecipeTable defines the column as FieldType.KeyValue
 * tagged "Recipe" and casts the base class's m_data entries to ProductRecipe. Each ProductRecipe
 * row reads its recipeId through GetValue and resolves it against the RecipeTable of the GameDB it
 * was built with. ProductRecipeSchema supplies the table name, the column name used on both sides,
 * and the row keys.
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
	public class ProductRecipe : RowBase
	{
		/// <summary>
		/// Used only to resolve recipeId into a Recipe. If it is null, recipeIdVal throws
		/// NullReferenceException whenever recipeId is set.
		/// </summary>
		private GameDB m_gameDB;

		public ProductRecipe(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string recipeIdKeyVal
		{
			get
			{
				// Convert.ChangeType turns a null stored value into null for the string type and
				// converts any other IConvertible value to its string form. A non-IConvertible
				// value throws InvalidCastException.
				return (string)System.Convert.ChangeType(GetValue(ProductRecipeSchema.FieldrecipeId), typeof(string));
			}
		}

		public Recipe recipeIdVal
		{
			get
			{
				// Reads recipeIdKeyVal twice, so GetValue and the conversion run twice per call. A
				// null key gives null without touching m_gameDB, and a non-null key is passed to
				// RecipeTable.GetByKey unchanged.
				return recipeIdKeyVal != null ? m_gameDB.RecipeTable.GetByKey(recipeIdKeyVal) : null;
			}
		}
	}

	public class ProductRecipeTable : TableBase
	{
		public ProductRecipeTable(System.Func<string, RowBase> rowFactory) : base(ProductRecipeSchema.TableName, KeyType.Primary, "Product", rowFactory)
		{
			// recipeId is the only column. Its last FieldBase argument, "Recipe", matches the
			// table that recipeIdVal resolves into.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ ProductRecipeSchema.FieldrecipeId,
					new FieldBase(
						ProductRecipeSchema.FieldrecipeId,
						FieldType.KeyValue, false, "Recipe")
				}
				
			};
		}
		
		public ProductRecipe GetByKey(string key)
		{
			// The as cast yields null for a stored row of another type, whereas the direct cast in
			// GetRows throws InvalidCastException for such a row.
			return m_data[key] as ProductRecipe;
		}
		
		public bool TryGetByKey(string key, out ProductRecipe row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as ProductRecipe;
				// False both for a null entry and for an entry that is not a ProductRecipe.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ProductRecipe> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (ProductRecipe)entry.Value);
		}
	}

	public static class ProductRecipeSchema
	{
		public static string
			TableName = "ProductRecipe",
			FieldrecipeId = "recipeId",
			Keyp_recipe_artichoque = "p_recipe_artichoque",
			Keyp_recipe_bakewellPudding = "p_recipe_bakewellPudding",
			Keyp_recipe_beefWellington = "p_recipe_beefWellington",
			Keyp_recipe_brownie = "p_recipe_brownie",
			Keyp_recipe_buffaloWings = "p_recipe_buffaloWings",
			Keyp_recipe_bullabesa = "p_recipe_bullabesa",
			Keyp_recipe_caldo = "p_recipe_caldo",
			Keyp_recipe_caprese = "p_recipe_caprese",
			Keyp_recipe_cerdoagri = "p_recipe_cerdoagri",
			Keyp_recipe_charsiu = "p_recipe_charsiu",
			Keyp_recipe_chickenPotPie = "p_recipe_chickenPotPie",
			Keyp_recipe_chopsuey = "p_recipe_chopsuey",
			Keyp_recipe_clamChowder = "p_recipe_clamChowder",
			Keyp_recipe_cornishPasties = "p_recipe_cornishPasties",
			Keyp_recipe_empanada = "p_recipe_empanada",
			Keyp_recipe_frijoles = "p_recipe_frijoles",
			Keyp_recipe_gazpacho = "p_recipe_gazpacho",
			Keyp_recipe_greenTomatoes = "p_recipe_greenTomatoes",
			Keyp_recipe_icecream = "p_recipe_icecream",
			Keyp_recipe_karage = "p_recipe_karage",
			Keyp_recipe_kedgeree = "p_recipe_kedgeree",
			Keyp_recipe_lasagna = "p_recipe_lasagna",
			Keyp_recipe_louisianaRibs = "p_recipe_louisianaRibs",
			Keyp_recipe_macaron = "p_recipe_macaron",
			Keyp_recipe_magret = "p_recipe_magret",
			Keyp_recipe_mochi = "p_recipe_mochi",
			Keyp_recipe_okonomiyaki = "p_recipe_okonomiyaki",
			Keyp_recipe_paella = "p_recipe_paella",
			Keyp_recipe_pandemuerto = "p_recipe_pandemuerto",
			Keyp_recipe_pate = "p_recipe_pate",
			Keyp_recipe_pizza = "p_recipe_pizza",
			Keyp_recipe_quiche = "p_recipe_quiche",
			Keyp_recipe_ramen = "p_recipe_ramen",
			Keyp_recipe_ratatouille = "p_recipe_ratatouille",
			Keyp_recipe_rollito = "p_recipe_rollito",
			Keyp_recipe_sanbeiji = "p_recipe_sanbeiji",
			Keyp_recipe_sardinas = "p_recipe_sardinas",
			Keyp_recipe_scotchBroth = "p_recipe_scotchBroth",
			Keyp_recipe_sheperdsPie = "p_recipe_sheperdsPie",
			Keyp_recipe_spaghetti = "p_recipe_spaghetti",
			Keyp_recipe_sushi = "p_recipe_sushi",
			Keyp_recipe_tacos = "p_recipe_tacos",
			Keyp_recipe_taiyaki = "p_recipe_taiyaki",
			Keyp_recipe_takoyaki = "p_recipe_takoyaki",
			Keyp_recipe_talla = "p_recipe_talla",
			Keyp_recipe_tamal = "p_recipe_tamal",
			Keyp_recipe_tempura = "p_recipe_tempura",
			Keyp_recipe_tiramisu = "p_recipe_tiramisu",
			Keyp_recipe_torrijas = "p_recipe_torrijas",
			Keyp_recipe_tortilla = "p_recipe_tortilla",
			Keyp_recipe_yakisoba = "p_recipe_yakisoba",
			Keyp_recipe_yakitori = "p_recipe_yakitori";
	}

}
// ReSharper restore RedundantUsingDirective
// ReSharper restore RedundantNameQualifier
// ReSharper restore InconsistentNaming
#pragma warning restore 0219
