/// <summary>
/// Buff kinds numbered from 1; _total is 6, one past the last kind, fan.
/// </summary>
public enum EBuffType
{
	_undefined = 0,
	poison,
	freeze,
	drone,
	extinguisher,
	fan,

	_total
}
