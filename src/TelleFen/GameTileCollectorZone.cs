namespace TelleFen
{
    /// <summary>
    /// View of the stage's tile collector zone: hidden until the ShowTileCollectorZone phase's
    /// command shows it.
    /// </summary>
    public class GameTileCollectorZone : UnityViewController, ITileCollectorZoneShowListener
    {
        public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
        {
            base.InitializeView(contexts, entity);
            Active = false;
            _entity.AddTileCollectorZoneShowListener(this);
        }

        public void OnTileCollectorZoneShow(GameEntity entity)
        {
            Active = true;
        }
    }
}
