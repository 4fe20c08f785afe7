/*
 * Declares six payload-free signals: store and profile initialization, a GASetup step, and
 * Facebook login, like and post.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class su_sInitSoomlaStore : Signal { }

public class su_sInitSoomlaProfile : Signal { }

public class su_sGASetup : Signal { }

public class su_sFacebookLogin : Signal { }

public class su_sFacebookLike : Signal { }

public class su_sFacebookPost : Signal { }
