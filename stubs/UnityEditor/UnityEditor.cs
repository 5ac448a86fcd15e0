// Stand-in for the Unity editor API (UnityEditor): the game only has `using UnityEditor;`, so the namespace only has to exist (an empty one would not reach the game assembly, hence the one internal class).
namespace UnityEditor { internal static class Namespace { } }
