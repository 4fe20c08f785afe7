/// <summary>
/// Timer contract offering only run and pause operations, with no stop or reset.
/// </summary>
public interface IGameTimer
{
    void Run();
    void Pause();
}
