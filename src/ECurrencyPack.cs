/// <summary>
/// Currency pack sizes small, medium and large as 1 to 3; _total is 4.
/// </summary>
public enum ECurrencyPack
{
	_undefined=0,

	small,
	medium,
	large,

	_total
}
