/// <summary>
/// Wraps a single level description in its data field.
/// </summary>
public class gm_dGLevelSettings
{
	public level_desc data;
}
