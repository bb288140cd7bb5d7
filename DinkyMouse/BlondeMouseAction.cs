namespace DinkyMouse
{
	public enum BlondeMouseAction
	{
		RunLeft = 1,
		RunDown = 2,
		RunUp = 3,
		RunRight = 4
	}
}
