/*
 * Exposes one row of the RewardPropability table as typed float properties, each reading its raw
 * stored value through the base row's GetValue under a field name from RewardPropabilitySchema.
 * The constructor hands the key to the base row and keeps the GameDB it was given.
 */
namespace ZalvaNex
{
	using System;
	using GameDBLibrary;
	using UnityEngine;

    /// <summary>
	/// A single row in the RewardPropability table
	/// </summary>
	public class RewardPropability : RowBase
	{
		/// <summary>
		/// Set once by the constructor.
		/// </summary>
		private GameDB m_gameDB;
		public RewardPropability (string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		/// <summary>
		/// Convert.ChangeType turns the stored value into a float: a double 0.25 becomes 0.25f. A
		/// null value, or one that cannot be converted, throws instead of returning zero.
		/// </summary>
		public float diamondProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.FielddiamondProbability), typeof(float)); } }
		public float goldProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.FieldgoldProbability), typeof(float)); } }
		public float platinumProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.FieldplatinumProbability), typeof(float)); } }
		/// <summary>
		/// s1 through s8 follow the same conversion, each reading its own schema field.
		/// </summary>
		public float s1ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields1Probability), typeof(float)); } }
		public float s2ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields2Probability), typeof(float)); } }
		public float s3ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields3Probability), typeof(float)); } }
		public float s4ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields4Probability), typeof(float)); } }
		public float s5ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields5Probability), typeof(float)); } }
		public float s6ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields6Probability), typeof(float)); } }
		public float s7ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields7Probability), typeof(float)); } }
		public float s8ProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.Fields8Probability), typeof(float)); } }
		public float silverProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.FieldsilverProbability), typeof(float)); } }
		/// <summary>
		/// A string value is parsed with the current culture's number format.
		/// </summary>
		public float woodProbabilityVal { get{ return (float) System.Convert.ChangeType(GetValue (RewardPropabilitySchema.FieldwoodProbability), typeof(float)); } }
	}
}
