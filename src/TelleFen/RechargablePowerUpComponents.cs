/*
 * A field-less flag component, plus a rule component that holds a list of tile ids and a charge
 * amount.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
	public sealed class RechargablePowerUpComponent : IComponent
	{
	}

	public sealed class RechargableRuleComponent : IComponent
	{
		public List<string> tiles;
		public float chargeAmount;
	}
}
