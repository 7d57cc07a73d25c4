// Stand-in for the engine's UI namespace, which CheckTrain imports; the scripts call nothing in it,
// so it holds one empty marker type only, to make the namespace exist.
namespace UnityEngine.UI
{
	internal static class Namespace { }
}
