/*
 * Declares one query, isOnScreen, which implementers answer with a bool.
 */
using UnityEngine;

public interface I_gm_vTurkey {

	bool isOnScreen();
}
