// Stand-in for I2 Localization (I2.Loc); the game only imports the namespace.
namespace I2.Loc
{
	// Placeholder so that `using I2.Loc;` binds; no type of it is used.
	internal class Placeholder { }
}
