/// <summary>
/// Values of _dGlobalState.fadeInProgress, the count of screen fades running.
/// </summary>
public static class EFade
{
	public const int none = 0;
}
