/*
 * Registers three animation systems in one Entitas feature, which runs them in the order added.
 */
namespace TelleFen
{
    public class AnimationFeature : Feature
    {
        public AnimationFeature(Contexts contexts, string name) : base(name)
        {
            Add(new AddAnimationSystem(contexts));
            Add(new AddAnimatorSystem(contexts));
            Add(new StageObstacleHitAnimationSystem(contexts));
        }
    }
}
