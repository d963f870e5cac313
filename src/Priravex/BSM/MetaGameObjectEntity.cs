/*
 * Activate creates an entity in the shared metaGame context, and AddComponents gives it this
 * object's IViewController as its view. Subclasses override AddComponents to add more components.
 */
using UnityEngine;
using TelleFen;

namespace Priravex.BSM {
public class MetaGameObjectEntity : MonoBehaviour {

	public virtual void Activate() {

		var entity = Contexts.sharedInstance.metaGame.CreateEntity();
		AddComponents(entity);
	}

	public virtual void AddComponents(MetaGameEntity entity) {
		entity.AddView(this.gameObject.GetComponent<IViewController>());
	}
	}
}
