/*
 * Adds GameContext helpers that create aim entities. One builds the aim itself with an empty
 * section list; the other builds one aim section, a segment between two points that always uses
 * the same asset.
 */
using UnityEngine;
using TelleFen;

namespace TelleFen
{
	public static class AimGameContextExtension
	{
		public static GameEntity CreateAim(this GameContext context, string aimId)
		{
            GameEntity entity = context.CreateEntity();

            AimData data = Singleton<ShooterManagerImpl>.instance.GetAimData(aimId);

			entity.AddAsset (data.resourcePath);
            entity.isAim = true;
			entity.AddPosition (Vector3.zero);
			entity.AddAimSections (new System.Collections.Generic.List<GameEntity>());

            return entity;
        }

        public static GameEntity CreateAimSection(this GameContext context, GameEntity target, Vector3 initualPosition, Vector3 finalPosition, Vector3 scale, TileColor color, bool visible)
        {
            GameEntity entity = context.CreateEntity();

            entity.AddAsset("Aims/AimSectionDefault");
            // The target stored in the segment is the entity the section ends on; the helper
            // update system reads it and checks isCell to place its snap marker.
            entity.AddSegment(initualPosition, finalPosition, color, target);
            entity.isVisible = visible;
            entity.AddPosition(initualPosition);
            entity.AddLookAt(finalPosition);
            entity.AddScale(scale);

            return entity;
        }
    }
}
