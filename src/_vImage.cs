/*
 * Declares no members; all behaviour comes from _vBase.
 */
using UnityEngine;
using turkey;

public class _vImage : _vBase
{

}
