/// <summary>
/// Layer ids from Abstract = 0 to Gui = 3; Total, 4, is their count.
/// </summary>
public enum ELayerType
{
	Abstract = 0,
	Back,
	Game,
	Gui,
	
	Total
}
