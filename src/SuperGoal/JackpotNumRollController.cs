/*
 * Animates one digit of a jackpot counter as a flipping image. Each step starts a rotation tween
 * about X toward -90 degrees from 90 while swapping in a random sprite. After enough steps it
 * shows the target sprite and rotates back to 0. Callers set currentIndex, call Rotate, then pass
 * the result to SetTargetIndex, and IsReady turns true once the digit settles. Sprites come from
 * DRAROVODigitalManager.JackpotNumPicInfo, indexed through DRAROVOIncentivesManager.NumSequenceMap
 * for this digit's bitNum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using XLua;
using UnityEngine;
using UnityEngine.UI;

namespace SuperGoal {
	[Hotfix(HotfixFlag.Stateless)]
	public class JackpotNumRollController : MonoBehaviour {
		[SerializeField]
		Image jackpotNum;

		[SerializeField]
		RectTransform jackpotNumRect;

		[SerializeField]
		int bitNum = 0;

		int currentIndex = 0;
		int targetIndex = 0;
		int spinCounter = 0;

		const float duration = 0.25f;
		const float interval = 0.08f;
		const int totalElems = 12;

		bool isSpin = false;
		bool isReady = false;
		public bool IsReady { get { return isReady; } }

		int distance = 0;

		int spinTimes = 0;
		const int SPIN_DURATION = 12;

		int seed;

		public void InitializeIndex(int index) {
			this.currentIndex = index;
		}

		public void SetTargetIndex(int index) {
			this.targetIndex = index;
		}

		public void UpdateImage(Sprite img) {
			this.jackpotNum.sprite = img;
			jackpotNum.SetNativeSize ();
		}

		/// <summary>
		/// Setting targetIndex to -1 keeps the spin going past its minimum step count until
		/// SetTargetIndex supplies a real index.
		/// </summary>
		public void Rotate() {
			this.targetIndex = -1;
			StartCoroutine (AnimateRotate ());
		}

		IEnumerator AnimateRotate() {
			distance = 0;
			isSpin = true;
			spinCounter = 0;
			spinTimes = SPIN_DURATION;
			isReady = false;
			// Staggers the digits by position: bitNum 1 starts at once, and bitNum 3 waits 0.16
			// seconds.
			yield return new WaitForSeconds ((bitNum-1)*interval);
			jackpotNumRect.DORotateQuaternion (Quaternion.Euler (-90f,0,0), duration);
			jackpotNum.sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo [DRAROVOIncentivesManager.instance.NumSequenceMap [bitNum] [currentIndex]];
			jackpotNum.SetNativeSize ();
			jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);

			while (true) {
				// Stops only once both the SPIN_DURATION random steps are used up and a target is
				// set. At 0.25 seconds per step, the 12 steps last at least 3 seconds after the
				// stagger.
				if (spinTimes <= 0 && targetIndex != -1) {
					jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);
					jackpotNumRect.DORotateQuaternion (Quaternion.Euler (-90f, 0f, 0f), duration);
					jackpotNum.sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo [DRAROVOIncentivesManager.instance.NumSequenceMap [bitNum] [targetIndex]];
					jackpotNum.SetNativeSize ();
					jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);
					yield return new WaitForSeconds (duration);
					break;
				}
				jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);
				jackpotNumRect.DORotateQuaternion (Quaternion.Euler (-90f, 0f, 0f), duration);
				seed = UnityEngine.Random.Range (0, totalElems);

				jackpotNum.sprite = DRAROVODigitalManager.instance.JackpotNumPicInfo [DRAROVOIncentivesManager.instance.NumSequenceMap [bitNum][seed]];
				jackpotNum.SetNativeSize ();
				jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);
				spinTimes --;
				yield return new WaitForSeconds (duration);
			}
			jackpotNumRect.localRotation = Quaternion.Euler (90f,0,0);
			jackpotNumRect.DORotateQuaternion (Quaternion.Euler (0, 0, 0), duration);
			isReady = true;
		}

		bool CheckStop() {
			if (spinCounter <= 1) {
				return true;
			}

			if (this.currentIndex != targetIndex) {
				return true;
			}

			return false;
		}
	}
}
