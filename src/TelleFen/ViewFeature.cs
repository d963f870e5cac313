/*
 * Groups the view systems into one named feature. They run in the order they are added, so linking
 * happens before parenting and visibility updates.
 */
using Entitas;
using TelleFen;

namespace TelleFen
{
	public class ViewFeature : Feature
	{
		public ViewFeature(Contexts contexts, string name) : base(name)
		{
			Add(new AddViewSystem(contexts));
			Add(new ViewLinkingSystem(contexts));
			Add(new SetParentSystem(contexts));
			Add(new VisibleUpdateSystem(contexts));
		}
	}
}
