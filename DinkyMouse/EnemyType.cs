namespace DinkyMouse
{
	public enum EnemyType
	{
		MinerCartType14 = 14,
		Shot4TypeVertical15 = 15,
		Shot4TypeHorizontal16 = 16,
		Shot10TypeHorizontal17 = 17
	}
}
