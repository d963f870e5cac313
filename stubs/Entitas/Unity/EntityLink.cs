// Entitas.Unity replacement: links a GameObject to an entity, retaining the entity while linked.
using System;
using UnityEngine;

namespace Entitas.Unity {

    public class EntityLink : MonoBehaviour {
        public IEntity entity { get; private set; }

        public void Link(IEntity entity) {
            if (this.entity != null) throw new Exception("EntityLink is already linked to " + this.entity + "!");
            this.entity = entity;
            entity.Retain(this);
        }

        public void Unlink() {
            if (entity == null) throw new Exception("EntityLink is already unlinked!");
            entity.Release(this);
            entity = null;
        }
    }

    public static class EntityLinkExtension {
        public static EntityLink GetEntityLink(this GameObject gameObject) => gameObject.GetComponent<EntityLink>();

        public static EntityLink Link(this GameObject gameObject, IEntity entity, IContext context) {
            var link = gameObject.GetEntityLink();
            if (link == null) link = gameObject.AddComponent<EntityLink>();
            link.Link(entity);
            return link;
        }

        public static void Unlink(this GameObject gameObject) => gameObject.GetEntityLink().Unlink();
    }
}
