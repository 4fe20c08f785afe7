using strange.extensions.command.impl;

/// <summary>
/// Base of the game's commands; each one does its work in Execute.
/// </summary>
public abstract class _cBase : Command
{
}

/// <summary>
/// Base of the commands that outlive Execute: they Retain themselves and Release when done.
/// </summary>
public abstract class _cRetainableBase : _cBase
{
}
