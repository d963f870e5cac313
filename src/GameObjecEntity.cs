/*
 * Registers a GameObject once as an entity in the shared game context and attaches its view
 * controller to that entity. This happens on enable when autoActivate is set, or when Activate is
 * called directly.
 */
using TelleFen;
using UnityEngine;

public class GameObjecEntity : UnityViewController
{
    public bool IsActivated
    {
        get;
        protected set;
    }

    public bool autoActivate = false;

    protected void OnEnable()
    {
        if (autoActivate)
        {
            Activate();
        }
    }

    public virtual void Activate()
    {
        if (!IsActivated)
        {
            IsActivated = true;

            GameEntity targetSpaceEntity = Contexts.sharedInstance.game.CreateEntity();
            AddComponents(targetSpaceEntity);
        }
    }

    public virtual void AddComponents(GameEntity entity)
    {
        entity.AddView(this.gameObject.GetComponent<IViewController>());
    }
}
