// Stand-in for DarkTonic's Master Audio (DarkTonic.MasterAudio); the game only imports the namespace.
namespace DarkTonic.MasterAudio
{
	// Placeholder so that `using DarkTonic.MasterAudio;` binds; no type of it is used.
	internal class Placeholder { }
}
