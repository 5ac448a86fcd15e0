// Stand-in for MiniJSON: the game only has `using MiniJSON;`, so the namespace only has to exist (an empty one would not reach the game assembly, hence the one internal class).
namespace MiniJSON { internal static class Namespace { } }
