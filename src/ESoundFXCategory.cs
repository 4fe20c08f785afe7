/// <summary>
/// Sound effect categories numbered 1 to 14 after _undefined; _total is 15, one past steal_donut.
/// </summary>
public enum ESoundFXCategory
{
    _undefined = 0,
    
    lost,
    dialogShow,
    dialogHide,
    hit_armor,
    hit_dead,
    hit_fail,
    score,
    shot_gun,
    weapon_empty,
    weapon_reload,
    shot_shotgun,
    shot_cannon,
    win,
    steal_donut,

    _total
}
