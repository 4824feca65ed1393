// Stand-in for Unity's Sample Assets, whose CrossPlatformInput namespace the attack scripts import
// without using anything in it.
namespace UnitySampleAssets.CrossPlatformInput {

	public static class CrossPlatformInputManager {
	}
}
