/*
 * Page that renames its container object and starts a coroutine that waits one frame, then loops
 * forever in 300-second waits with no other work, until onExit stops every coroutine on this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    [XLua.Hotfix]
    public class IncentiveController : BasePage {
        public override void onEnter()
        {
            if (mContainer != null)
            {
                mContainer.gameObject.name = nameof(IncentiveController);
            }
            StartCoroutine(refresh());
        }

        IEnumerator refresh()
        {
            yield return null;

            while (true)
            {
                yield return new WaitForSeconds(300f);
            }
        }

        public override void onExit()
        {
            StopAllCoroutines();
        }
    }
}
