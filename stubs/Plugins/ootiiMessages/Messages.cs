// Stand-in for ootii's Message Dispatcher (com.ootii.Messages); the game only imports the namespace.
namespace com.ootii.Messages
{
	// Placeholder so that `using com.ootii.Messages;` binds; no type of it is used.
	internal class Placeholder { }
}
