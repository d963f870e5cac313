// Stand-in for Facebook's MiniJSON: imported by the game, nothing from it is called.
namespace Facebook.MiniJSON { static class Json { } }
