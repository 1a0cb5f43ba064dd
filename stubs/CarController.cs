// Stand-in for the CarController of Unity's Standard Assets: the driving is the engine's, so only
// the canRide flag that BotChecker sets.
namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : UnityEngine.MonoBehaviour
	{
		public bool canRide;
	}
}
