/*
 * Adds nothing to _vBase; it is the view type that _mLabel is injected with.
 */
using UnityEngine;
using turkey;

public class _vLabel : _vBase
{

}
