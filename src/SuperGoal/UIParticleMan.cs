/*
 * Spawns coin particles that fly to a target RectTransform and reports the amount in chunks
 * through a callback. Both AddCoinWithParticles overloads validate their input and start
 * _addCoinParticlesCR. That coroutine picks a chunk size from the amount, spawns one UIParticle
 * per chunk at defaultParticleInterval spacing and wires each chunk to the callback.
 * screenPosToParticleLocalPos maps screen points into canvasRT for both this class and UIParticle,
 * so canvasRT must be assigned.
 */
using UnityEngine;
using System.Collections;
using System;
using XLua;

namespace SuperGoal
{
    [Hotfix(HotfixFlag.Stateless)]
    public class UIParticleMan : MonoBehaviour
    {
        public static UIParticleMan instance
        {
            get
            {
                // The scene is searched only when no instance is cached. If no UIParticleMan
                // exists, the result is null.
                if (_instance == null)
                {
                    _instance = GameObject.FindObjectOfType<UIParticleMan>();
                }
                return _instance;
            }
        }
        static UIParticleMan _instance;

        [Header("Tuning")]
        public float defaultParticleInterval = 0.01f;

        [Header("External")]
        public RectTransform canvasRT;
        public GameObject CoinParticlePrefab;
        public GameObject ChipParticlePrefab;

        #region original action on coordinates
        public void AddCoinWithParticles(long amount, RectTransform srcRT, RectTransform dstRT, Action<int> addStepCallback)
        {
            if (amount == 0 || CoinParticlePrefab == null || srcRT == null || dstRT == null)
            {
                return;
            }
            // The source RectTransform's position is passed on as a world point. The screen form
            // is null.
            StartCoroutine(
                _addCoinParticlesCR(amount, null, srcRT.position, dstRT, CoinParticlePrefab, addStepCallback)
            );
        }
        #endregion

        public void AddCoinWithParticles(long amount, Vector2? srcPosScreen, Vector3? srcPosWorld, RectTransform dstRT, Action<int> addStepCallback)
        {
            // The destination is not checked in this overload.
            if (amount == 0 || CoinParticlePrefab == null || (srcPosScreen == null && srcPosWorld == null))
            {
                return;
            }
            StartCoroutine(
                _addCoinParticlesCR(amount, srcPosScreen, srcPosWorld, dstRT, CoinParticlePrefab, addStepCallback)
            );
        }

        IEnumerator _addCoinParticlesCR(long amount, Vector2? pos2, Vector3? pos3, RectTransform destRT, GameObject particlePrefab, Action<int> callback)
        {
            // A negative amount uses the same particle count as the positive one. The only
            // difference is when the callback runs.
            var isNeg = amount < 0;

            var totalToAdd = (!isNeg) ? amount : -amount;

            // calc particle count
            long parCount = 1;
            // These checks run in sequence, so the largest threshold passed wins. For example, 30
            // coins gives chunks of 1 and 30 particles, while 120 gives chunks of 50, 50 and 20,
            // which is three particles.
            if (totalToAdd > 50)
            {
                parCount = 5;
            }
            if (totalToAdd > 100)
            {
                parCount = 50;
            }
            if (totalToAdd > 1000)
            {
                parCount = 250;
            }

            // get source
            var pos = pos2 != null ? pos2.Value : (Vector2)Camera.main.WorldToScreenPoint(pos3 != null ? pos3.Value : Vector3.zero);
            var pos_ = screenPosToParticleLocalPos(pos);
            long cur = 0;
            while (cur < totalToAdd)
            {
                // The last chunk holds only the remainder, so the callback amounts add up to the
                // total exactly.
                var step = Math.Min(parCount, totalToAdd - cur);
                // step is declared inside the loop, so each lambda captures its own chunk value.
                Action callStep = () =>
                {
                    callback((int)step);
                };
                var par1 = _genParticle(particlePrefab, canvasRT, pos_);
                var upar1 = par1.GetComponent<UIParticle>();
                if (upar1 == null)
                {
                    Destroy(par1);
                    // If the prefab lacks UIParticle, the whole coroutine stops and the remaining
                    // chunks are never reported.
                    yield break;
                }
                if (!isNeg)
                {
                    // For a gain, the chunk is reported when its particle arrives.
                    upar1.onFinish += callStep;
                }
                else
                {
                    // For a loss, the chunk is reported straight away as a negative number,
                    // without waiting for the flight.
                    callback((int)-step);
                }
                // The particle is given the original source points rather than pos_, and the
                // destination's world position.
                upar1.Init(screenSrc: pos2, worldSrc: pos3, worldDst: destRT.position);
                yield return new WaitForSeconds(defaultParticleInterval);
                cur += step;
            }
        }

        public Vector2 screenPosToParticleLocalPos(Vector2 screenPos)
        {
            Vector2 ret;
            // Camera.main is used as the canvas camera for the conversion.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvasRT, screenPos, Camera.main, out ret);
            return ret;
        }

        GameObject _genParticle(GameObject prefab, RectTransform parent, Vector3 pos, bool allowPrefabLink = true)
        {
            var par = GameObject.Instantiate(prefab);
            var t = par.transform as RectTransform;
            // Passing false keeps the prefab's local layout, so the local position set next is
            // relative to the canvas.
            t.SetParent(parent, false);
            t.localPosition = pos;
            return par;
        }
    }
}
