/// <summary>
/// Five colour families of four variants each, with the base values at 1, 5, 9, 13 and 17; Gold is
/// 17 and _total is 21.
/// </summary>
public enum ETurkeyType
{
	_undefined = 0,
	
	White,
	White_1,
	White_2,
	White_3,
	
	Green,                   			// 5
	Green_1,
	Green_2,
	Green_3,
	
	BlueSpeed,              			// 9
	BlueSpeed_1,
	BlueSpeed_2,
	BlueSpeed_3,
	
	Red,									// 13
	Red_1,
	Red_2,
	Red_3,
	
	Gold,
	Gold_1,
	Gold_2,
	Gold_3,
	
	_total
}
