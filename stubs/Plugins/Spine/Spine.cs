// Stand-in for the Spine runtime (Spine.Unity); the game only imports the namespace.
namespace Spine.Unity
{
	// Placeholder so that `using Spine.Unity;` binds; no type of it is used.
	internal class Placeholder { }
}
