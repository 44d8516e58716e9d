/*
 * Two plain enums, for game-flow status and login platform, each numbered implicitly from 0 in
 * declaration order.
 */
using DG.Tweening;
using UnityEngine;

namespace SuperGoal
{
    public enum eGameStatus
    {
        GS_CHECKNEWCLIENT,
        GS_UPDATINGRESOURCE,
        GS_REGACCOUNT,
        GS_LOGIN,
        GS_GAME
    }

    public enum ePlatformLogin
    {
        EPL_WECHAT,
        EPL_FACEBOOK,
        EPL_TWITTER,
    }
}
