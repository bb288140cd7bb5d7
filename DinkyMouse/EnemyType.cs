/*
 * Lists enemy kinds whose values 14 to 17 equal GC.objectEnemyCircle through
 * GC.objectEnemyWithShots.
 */
namespace DinkyMouse
{
	public enum EnemyType
	{
		Circle = 14,
		Vertical = 15,
		Horizontal = 16,
		WithShots = 17
	}
}
