// Stand-in for the Mai.Tools library: the game only has `using Mai.Tools;`, so the namespace only has to exist (an empty one would not reach the game assembly, hence the one internal class).
namespace Mai.Tools { internal static class Namespace { } }
