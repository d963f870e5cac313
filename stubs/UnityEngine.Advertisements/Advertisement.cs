// Stand-in for Unity Ads: imported by the game, nothing from it is called (ads go through the game's own video reward manager).
namespace UnityEngine.Advertisements { static class Advertisement { } }
