/*
 * Runs the view systems in order: load the view, link it, then apply parenting.
 */
using UnityEngine;

namespace Priravex.BSM
{
    public class ViewFeature : Feature
    {
        public ViewFeature(Contexts contexts, string name) : base(name)
        {
            Add(new AddViewSystem(contexts));
            Add(new ViewLinkingSystem(contexts)); 
            Add(new SetParentSystem(contexts));
        }
    }
}
