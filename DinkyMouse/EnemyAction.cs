/*
 * Lists enemy movement directions whose values 1 to 4 equal GC.actionLeft, actionDown, actionUp
 * and actionRight.
 */
namespace DinkyMouse
{
	public enum EnemyAction
	{
		RunLeft = 1,
		RunDown = 2,
		RunUp = 3,
		RunRight = 4
	}
}
