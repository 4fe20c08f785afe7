/// <summary>
/// A running buff of one type: shots left, 0 when none runs.
/// </summary>
public class gm_dActiveBuffState
{
	public int shotsLeft;
}
