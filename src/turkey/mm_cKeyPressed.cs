/*
 * Command that receives the pressed key by injection and turns Escape into a quit-button signal.
 */
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;

namespace turkey
{
    public class mm_cKeyPressed : _cBase
    {
        [Inject]
        public KeyCode key { get; set; }

        [Inject]
        public mm_sQuitButtonClicked sQuitButtonClicked { get; set; }

        public override void Execute()
        {
            // Any other key does nothing.
            if (key == KeyCode.Escape)
            {
                sQuitButtonClicked.Dispatch();
            }
        }
    }
}
