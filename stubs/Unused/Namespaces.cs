// Namespaces the game imports but uses nothing from (DOTween, Unity Timeline, the experimental PlayerLoop): one placeholder each so the imports resolve.
namespace DG.Tweening { static class Placeholder { } }
namespace UnityEngine.Timeline { static class Placeholder { } }
namespace UnityEngine.Experimental.PlayerLoop { static class Placeholder { } }
