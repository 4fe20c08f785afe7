/// <summary>
/// Music categories mm_Music = 1 and gm_Music = 2; _total is 3.
/// </summary>
public enum EMusicCategory
{
	_undefined=0,
	
	mm_Music,
	gm_Music,
	
	_total
}
