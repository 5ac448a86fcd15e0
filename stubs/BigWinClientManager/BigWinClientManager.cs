// Stand-in for the BigWinClientManager library: the game only has `using BigWinClientManager;`, so the namespace only has to exist (an empty one would not reach the game assembly, hence the one internal class).
namespace BigWinClientManager { internal static class Namespace { } }
